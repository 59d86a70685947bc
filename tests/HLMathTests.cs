/*
 * Checks the HLMATH helpers: min, max and sum, even chains, tolerance comparisons, spring
 * combination and sections. It then checks the FEM types: putting slab boundary lines into a ring,
 * reversing a line, and the forces of an output node. Each test builds its own values from plain
 * numbers.
 */
using contract.FEMInput;
using contract.FEMOutput;
using HLMATH;
using HLMATH.Geometry;
using Xunit;

// Find_IK keeps the parapet λ in static arrays, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace evtarex.Tests
{
    public class HLMathTests
    {
        [Fact]
        public void HLMath_MaxMinSumAndEvenChain()
        {
            Assert.Equal(7, HLMath.Max(3, 7, -2));
            Assert.Equal(-2, HLMath.Min(3.0, 7.0, -2.0));
            Assert.Equal(8, HLMath.Sum(3, 7, -2));
            // 10 splits into three equal parts rounded to two places, 3.33 and 6.67, and the last
            // entry is the total itself.
            Assert.Equal(new[] { 3.33, 6.67, 10 }, HLMath.gibGeradeKette(10, 3, 2));
            // 55.257 with at most 4.0 a part needs 14 parts, and the chain ends exactly at the total.
            double[] kette = HLMath.gibGeradeKette(55.257, 4.0, 3);
            Assert.Equal(14, kette.Length);
            Assert.Equal(55.257, kette[13]);
        }

        [Fact]
        public void HLComp_ToleranceIsStrict()
        {
            // A difference of 1e-11 counts as equal under the default tolerance.
            Assert.True(HLComp.IsEqual(1, 1 + 1e-11));
            Assert.False(HLComp.IsEqual(0, 1, 0));
            // IsBigger needs a margin above the tolerance, so 1 + 1e-11 is not bigger than 1,
            // while IsBiggerOrEqual accepts it.
            Assert.False(HLComp.IsBigger(1 + 1e-11, 1));
            Assert.True(HLComp.IsBigger(1.1, 1));
            Assert.True(HLComp.IsBiggerOrEqual(1, 1 + 1e-11));
            Assert.False(HLComp.IsBiggerOrEqual(0.9, 1));
        }

        [Fact]
        public void Connections_ParallelAddsAndSerialAddsReciprocals()
        {
            // Parallel adds, 2 + 2 = 4; Serial takes 1/(1/2 + 1/2) = 1, and a null list gives 0.
            Assert.Equal(4, Connections.Parallel(2, 2));
            Assert.Equal(1, Connections.Serial(2, 2));
            Assert.Equal(0, Connections.Serial(null));
        }

        [Fact]
        public void Section_ReverseKeepsUnitVector()
        {
            var section = new Section(new PointD(0, 0), new PointD(3, 4));
            // Reverse swaps the ends, so the start becomes (3, 4) and the unit vector (0.6, 0.8)
            // flips sign, while the length of 5 stays.
            section.Reverse();
            Assert.Equal(3, section.StartPnt.X);
            Assert.Equal(-0.6, section.Vector.X, 10);
            Assert.Equal(-0.8, section.Vector.Y, 10);
            Assert.Equal(5, section.Length);
        }
    }

    public class FEMTests
    {
        /// <summary>
        /// Builds a line between two new nodes.
        /// </summary>
        static Line L(double x1, double y1, double x2, double y2)
        {
            return new Line(new Node(x1, y1), new Node(x2, y2));
        }

        [Fact]
        public void Slab_SortLinesChainsTheRingInTheAskedDirection()
        {
            // The unit square, one side given backwards and out of order.
            Line[] lines = { L(0, 0, 1, 0), L(0, 1, 1, 1), L(1, 0, 1, 1), L(0, 1, 0, 0) };
            // With true the ring is chained so that GetArea comes out as -1, and with false in the
            // opposite order, giving +1; in both, each end meets the next start.
            Line[] ring = Slab.SortLines(lines, true);
            Assert.Equal(4, ring.Length);
            for (int i = 0; i < 4; i++)
                Assert.Equal(0, PointD.GetDistance(ring[i].EndPnt, ring[(i + 1) % 4].StartPnt), 10);
            Assert.Equal(-1, Slab.GetArea(ring), 10);
            Assert.Equal(1, Slab.GetArea(Slab.SortLines(ring, false)), 10);

            // Two lines back and forth close no ring and give null, while a line that touches none
            // of the others throws IKFehler.
            Assert.Null(Slab.SortLines(new[] { L(0, 0, 1, 0), L(1, 0, 0, 0) }, true));
            Assert.Throws<contract.Eingabedaten.IKFehler>(() => Slab.SortLines(new[] { L(0, 0, 1, 0), L(1, 0, 1, 1), L(5, 5, 6, 6) }, true));
        }

        [Fact]
        public void Line_ReverseFlipsMomentsAndDirection()
        {
            Line line = L(0, 0, 0, 2);
            line.Mx = 3; line.My = -4; line.Vz = 5;
            // Reverse negates Mx, My and the direction, but leaves the shear Vz unchanged.
            line.Reverse();
            Assert.Equal(-3, line.Mx);
            Assert.Equal(4, line.My);
            Assert.Equal(5, line.Vz);
            Assert.Equal(-1, line.Vector.Y, 10);
        }

        [Fact]
        public void OutNode_ForcesFromSpringsAndDisplacements()
        {
            // Local springs 100 (x) and 10 (y) at 90°: the global springs swap.
            var node = new OutNode(0, 0, System.Math.PI / 2, 100, 10, 1000, 0.01, 0.02, 0.003, 0.1);
            // At π/2 the local x and y springs change places in the global frame.
            Assert.Equal(10, node.k_phi_X, 10);
            Assert.Equal(100, node.k_phi_Y, 10);
            Assert.Equal(0.02, node.Phi_x, 10);
            Assert.Equal(3, node.v_z, 10);
            // m_x = 100 * 0.02 - 3 * 0.1
            Assert.Equal(1.7, node.m_x, 10);
            Assert.Equal(2, node.m_Y, 10);
            // Multiplying a node by 1.5 scales its results, so 3 becomes 4.5.
            Assert.Equal(4.5, (node * 1.5).v_z, 10);
            // A rotational spring of 1 or less carries no moment.
            Assert.Equal(0, new OutNode(0, 0, 0, 1, 1, 1000, 0.01, 0, 0.003, 0.1).m_x);
        }
    }
}
