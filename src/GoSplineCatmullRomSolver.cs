/*
 * Evaluates a uniform Catmull-Rom spline through a node list whose first and last entries serve
 * only as control points, and can turn that list into a closed loop.
 */
using UnityEngine;
using System.Collections.Generic;


public class GoSplineCatmullRomSolver : AbstractGoSplineSolver
{
	public GoSplineCatmullRomSolver( List<Vector3> nodes )
	{
		_nodes = nodes;
	}


	public override void closePath()
	{
		// Drops the two outer control nodes and closes the loop by repeating node 0. It then adds
		// new controls: first lies along node0 to node1 at the length from node 0 to the node
		// before the closing copy, and last lies along that other direction at the node0 to node1
		// length.
		_nodes.RemoveAt( 0 );
		_nodes.RemoveAt( _nodes.Count - 1 );

		if( _nodes[0] != _nodes[_nodes.Count - 1] )
			_nodes.Add( _nodes[0] );

		float distance = Vector3.Distance( _nodes[0], _nodes[1] );
		float distance2 = Vector3.Distance( _nodes[0], _nodes[_nodes.Count - 2] );
		float div2 = distance2 / Vector3.Distance( _nodes[1], _nodes[0] );
		Vector3 first = _nodes[0] + ( _nodes[1] - _nodes[0] ) * div2;

		float div = distance / Vector3.Distance( _nodes[_nodes.Count - 2], _nodes[0] );
		Vector3 last = _nodes[0] + ( _nodes[_nodes.Count - 2] - _nodes[0] ) * div;

		_nodes.Insert( 0, last );
		_nodes.Add( first );
	}


	public override Vector3 getPoint( float t )
	{
		var numSections = _nodes.Count - 3;
		// With 6 nodes there are 3 sections. For example, t = 0.5 gives section 1 with u = 0.5,
		// and t = 1 is clamped to section 2 with u = 1, so the curve ends on node 4.
		var currPt = Mathf.Min( Mathf.FloorToInt( t * numSections ), numSections - 1 );
		var u = t * numSections - currPt;

		var a = _nodes[currPt];
		var b = _nodes[currPt + 1];
		var c = _nodes[currPt + 2];
		var d = _nodes[currPt + 3];

		return .5f * ( ( -a + 3f * b - 3f * c + d ) * ( u * u * u ) + ( 2f * a - 5f * b + 4f * c - d ) * ( u * u ) + ( -a + c ) * u + 2f * b );
	}
	
	
	public override void drawGizmos()
	{
		// this solver assumes the path is open (dont call base.drawGizmos())
		if( _nodes.Count < 2 )
			return;
		
		var originalGizmosColor = Gizmos.color;
		Gizmos.color = new Color( 1f, 1f, 1f, 0.3f );
		
		// draw connectors from first to second and last to penultimate
		Gizmos.DrawLine( _nodes[0], _nodes[1] );
		Gizmos.DrawLine( _nodes[_nodes.Count - 1], _nodes[_nodes.Count - 2] );
		
		Gizmos.color = originalGizmosColor;
	}
}
