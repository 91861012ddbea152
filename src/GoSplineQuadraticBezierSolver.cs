/*
 * Evaluates a quadratic Bezier from node 0 to node 2, with node 1 as the control point that pulls
 * the curve, and gives a closed-form arc length for such a curve; closing a path does nothing.
 */
using UnityEngine;
using System.Collections.Generic;


public class GoSplineQuadraticBezierSolver : AbstractGoSplineSolver
{
	public GoSplineQuadraticBezierSolver( List<Vector3> nodes )
	{
		_nodes = nodes;
	}
	
	
	protected float quadBezierLength( Vector3 startPoint, Vector3 controlPoint, Vector3 endPoint )
	{
		Vector3[] abc = new Vector3[2];
		abc[0] = controlPoint - startPoint;
		abc[1] = startPoint - 2f * controlPoint + endPoint;

		if( abc[1] != Vector3.zero )
		{
			// From the derivative 2·abc[0] + 2·t·abc[1], the curve's speed squared is a·t² + b·t +
			// c; the return value integrates the square root of that over t from 0 to 1.
			float a = 4f * Vector3.Dot( abc[1], abc[1] );
			float b = 8f * Vector3.Dot( abc[0], abc[1] );
			float c = 4f * Vector3.Dot( abc[0], abc[0] );

			float d = 4f * c * a - b * b;
			float e = 2f * a + b;
			float f = a + b + c;

			float g = 1f / 4f / a;
			float h = d / ( 8f * Mathf.Pow( a, 3f / 2f ) );
			// Collinear nodes give d = 0, so the logarithm term drops out; its logarithms may then be of zero.
			return g * ( e * Mathf.Sqrt( f ) - b * Mathf.Sqrt( c ) ) + ( d == 0f ? 0f : h * ( Mathf.Log( 2f * Mathf.Sqrt( a * f ) + e ) - Mathf.Log( 2f * Mathf.Sqrt( a * c ) + b ) ) );
		}
		else
		{
			// With no second difference the speed is constant; for example, nodes (0,0,0), (1,0,0)
			// and (2,0,0) give a length of 2.
			return 2f * abc[0].magnitude;
		}
	}
	
	
	public override void closePath()
	{
	}
	
	
	public override Vector3 getPoint( float t )
	{
		float t2 = 1f - t;
		
		// [0] * (1 - t) ^ 2 + 2 * [1] * t * (1 - t) + [2] * t * t
		return t2 * t2 * _nodes[0] + 2 * t2 * t * _nodes[1] + t * t * _nodes[2];
	}
	
	
	public override void drawGizmos()
	{
		var originalGizmosColor = Gizmos.color;
		Gizmos.color = Color.red;
		
		Gizmos.DrawLine( _nodes[0], _nodes[1] );
		Gizmos.DrawLine( _nodes[1], _nodes[2] );
		
		Gizmos.color = originalGizmosColor;
	}
}
