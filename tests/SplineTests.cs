/*
 * Checks the spline solvers' getPoint against points worked out by hand from the corners A, B, C
 * and D of a unit square in the x-z plane.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SplineTests
{
    static readonly Vector3 A = new Vector3(0, 0, 0), B = new Vector3(1, 0, 0), C = new Vector3(1, 0, 1), D = new Vector3(0, 0, 1);

    [Fact]
    public void SolversGivePointsAlongTheirCurves()
    {
        // The cubic curve at 0.5 weights its nodes 1, 3, 3, 1 over 8, giving x = 6 / 8 = 0.75 and
        // z = 4 / 8 = 0.5; the quadratic weights 1, 2, 1 over 4, giving x = 3 / 4 and z = 1 / 4.
        Assert.Equal(new Vector3(0.75f, 0, 0.5f), new GoSplineCubicBezierSolver(new List<Vector3> { A, B, C, D }).getPoint(0.5f));
        Assert.Equal(new Vector3(0.75f, 0, 0.25f), new GoSplineQuadraticBezierSolver(new List<Vector3> { A, B, C }).getPoint(0.5f));

        // t = 1 ends on the last section, at its second-to-last node.
        var line = new List<Vector3> { A, B, new Vector3(2, 0, 0), new Vector3(3, 0, 0), new Vector3(4, 0, 0) };
        // The first and last of the five nodes only shape the ends, so the curve runs from B to
        // (3, 0, 0) and its midpoint falls on (2, 0, 0).
        var open = new GoSplineCatmullRomSolver(line);
        Assert.Equal(B, open.getPoint(0));
        Assert.Equal(new Vector3(2, 0, 0), open.getPoint(0.5f));
        Assert.Equal(new Vector3(3, 0, 0), open.getPoint(1));
    }

    [Fact]
    public void CatmullRomClosePathLoopsBackToItsStart()
    {
        var nodes = new List<Vector3> { A, B, C, D, new Vector3(-1, 0, 0) };
        var solver = new GoSplineCatmullRomSolver(nodes);
        // closePath appends a node to the caller's own list, making six; the curve then starts and
        // ends on B and reaches C a third of the way along.
        solver.closePath();
        Assert.Equal(6, nodes.Count);
        Assert.Equal(B, solver.getPoint(0));
        Assert.Equal(B, solver.getPoint(1));
        Assert.Equal(C, solver.getPoint(1f / 3));
    }
}
