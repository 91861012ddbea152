// Stand-in for the tween library's spline solver base class, which the three GoSpline solvers in
// src/ extend: it holds the nodes and declares what each solver computes.
using UnityEngine;
using System.Collections.Generic;

public abstract class AbstractGoSplineSolver
{
    protected List<Vector3> _nodes;

    public abstract void closePath();

    /// <summary>
    /// The point at t, from 0 at the path's start to 1 at its end.
    /// </summary>
    public abstract Vector3 getPoint( float t );

    /// <summary>
    /// Draws the path's nodes joined in order.
    /// </summary>
    public virtual void drawGizmos()
    {
        for( int i = 1; i < _nodes.Count; i++ )
            Gizmos.DrawLine( _nodes[i - 1], _nodes[i] );
    }
}
