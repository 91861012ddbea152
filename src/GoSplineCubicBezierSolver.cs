/*
 * Evaluates a cubic Bezier from the first four nodes, starting at node 0 and ending at node 3.
 * Nodes 1 and 2 act as handles and are drawn as red gizmo lines; closing a path does nothing.
 */
using UnityEngine;
using System.Collections.Generic;


public class GoSplineCubicBezierSolver : AbstractGoSplineSolver
{
	public GoSplineCubicBezierSolver( List<Vector3> nodes )
	{
		_nodes = nodes;
	}


	public override void closePath()
	{}
	

	public override Vector3 getPoint( float t )
	{
		var u = 1f - t;
		return u * u * u * _nodes[0] + 3f * u * u * t * _nodes[1] + 3f * u * t * t * _nodes[2] + t * t * t * _nodes[3];
	}
	
	
	public override void drawGizmos()
	{
		var originalGizmosColor = Gizmos.color;
		Gizmos.color = Color.red;
		
		Gizmos.DrawLine( _nodes[0], _nodes[1] );
		Gizmos.DrawLine( _nodes[2], _nodes[3] );
		
		Gizmos.color = originalGizmosColor;
	}
}
