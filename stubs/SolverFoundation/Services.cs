// Stand-in for Microsoft.SolverFoundation.Services (Solver Foundation is not served): the types the stringer
// model uses to state a linear program. Solve hands it to Google.OrTools' GLOP: the goals are minimised one
// after another in the order they were added, each later one over the optimal set of those before. With
// Arithmetic.Exact the values handed back are the exact vertex of GLOP's optimal basis, without its rounding noise.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Google.OrTools.LinearSolver;

namespace Microsoft.SolverFoundation.Services
{
    public enum GoalKind { Minimize }
    public enum Arithmetic { Double, Exact }
    public enum SolverQuality { Optimal, Infeasible, Unbounded, Unknown }

    public sealed class Domain
    {
        internal readonly double Lower;
        private Domain(double lower) { Lower = lower; }
        public static readonly Domain Real = new Domain(double.NegativeInfinity);
        public static readonly Domain RealNonnegative = new Domain(0);
    }

    /// <summary>
    /// A linear expression; a comparison gives the constraint "expression Relation 0".
    /// </summary>
    public class Term
    {
        internal readonly Dictionary<Decision, double> Coefficients = new();
        internal double Constant;
        internal int Relation; // 0 none, -1 <=, 1 >=, 2 ==

        public static implicit operator Term(double value) => new Term { Constant = value };

        private static Term Combine(Term a, double fa, Term b, double fb, int relation = 0)
        {
            var term = new Term { Constant = fa * a.Constant + fb * b.Constant, Relation = relation };
            foreach (var item in a.Coefficients) term.Add(item.Key, fa * item.Value);
            foreach (var item in b.Coefficients) term.Add(item.Key, fb * item.Value);
            return term;
        }
        private void Add(Decision decision, double coefficient)
        {
            Coefficients.TryGetValue(decision, out double value);
            Coefficients[decision] = value + coefficient;
        }

        public static Term operator +(Term a, Term b) => Combine(a, 1, b, 1);
        public static Term operator -(Term a, Term b) => Combine(a, 1, b, -1);
        public static Term operator -(Term a) => Combine(a, -1, 0, 0);
        public static Term operator *(Term a, double f) => Combine(a, f, 0, 0);
        public static Term operator *(double f, Term a) => Combine(a, f, 0, 0);
        public static Term operator <=(Term a, Term b) => Combine(a, 1, b, -1, -1);
        public static Term operator >=(Term a, Term b) => Combine(a, 1, b, -1, 1);
        public static Term operator ==(Term a, Term b) => Combine(a, 1, b, -1, 2);
        public static Term operator !=(Term a, Term b) => throw new NotSupportedException();
        public override bool Equals(object obj) => ReferenceEquals(this, obj);
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
    }

    public sealed class Decision : Term
    {
        internal readonly Domain Domain;
        internal readonly string Name;
        internal double Value;

        public Decision(Domain domain, string name)
        {
            Domain = domain;
            Name = name;
            Coefficients[this] = 1;
        }

        public double GetDouble() => Value;
    }

    public sealed class Goal
    {
    }

    public sealed class Model
    {
        internal readonly List<Decision> Decisions = new();
        internal readonly List<Term> Goals = new();
        internal readonly List<Term> Constraints = new();

        public void AddDecision(Decision decision) => Decisions.Add(decision);
        public Goal AddGoal(string name, GoalKind kind, Term goal)
        {
            Goals.Add(goal);
            return new Goal();
        }
        public void AddConstraint(string name, Term constraint) => Constraints.Add(constraint);
    }

    public class Directive
    {
    }

    public class SimplexDirective : Directive
    {
        /// <summary>Milliseconds for the whole solve; -1 for none.</summary>
        public int TimeLimit { get; set; } = -1;
        public int WaitLimit { get; set; } = -1;
        public double PricingTolerance { get; set; }
        public Arithmetic Arithmetic { get; set; }
    }

    public sealed class Solution
    {
        public SolverQuality Quality { get; internal set; }
    }

    public sealed class SolverContext
    {
        private static readonly SolverContext Context = new SolverContext();
        private Model model;

        public static SolverContext GetContext() => Context;
        public void ClearModel() => model = null;
        public Model CreateModel() => model = new Model();

        /// <summary>
        /// queryAbort is asked before each goal and while GLOP works; true stops the solve unfinished.
        /// </summary>
        public Solution Solve(Func<bool> queryAbort, Directive directive)
        {
            using Solver solver = Solver.CreateSolver("GLOP");
            bool exact = (directive as SimplexDirective)?.Arithmetic == Arithmetic.Exact;
            var rows = new List<(Term Term, Constraint Row)>();
            // The goal rows' bounds in the exact solve: the exact optima, without GLOP's tolerance.
            var exactBounds = new Dictionary<Constraint, Rational>();
            var variables = new Dictionary<Decision, Variable>();
            foreach (Decision decision in model.Decisions)
            {
                variables[decision] = solver.MakeNumVar(decision.Domain.Lower, double.PositiveInfinity, decision.Name);
            }
            Constraint AddRow(Term term, double lower, double upper)
            {
                Constraint row = solver.MakeConstraint(lower, upper);
                foreach (var item in term.Coefficients) row.SetCoefficient(variables[item.Key], item.Value);
                rows.Add((term, row));
                return row;
            }
            foreach (Term constraint in model.Constraints)
            {
                AddRow(constraint, constraint.Relation == -1 ? double.NegativeInfinity : -constraint.Constant,
                    constraint.Relation == 1 ? double.PositiveInfinity : -constraint.Constant);
            }

            int timeLimit = (directive as SimplexDirective)?.TimeLimit ?? -1;
            Stopwatch stopwatch = Stopwatch.StartNew();
            var status = Solver.ResultStatus.NOT_SOLVED;
            foreach (Term goal in model.Goals)
            {
                if (queryAbort())
                {
                    status = Solver.ResultStatus.NOT_SOLVED;
                    break;
                }
                Objective objective = solver.Objective();
                objective.Clear();
                foreach (var item in goal.Coefficients) objective.SetCoefficient(variables[item.Key], item.Value);
                objective.SetMinimization();
                if (timeLimit >= 0)
                {
                    solver.SetTimeLimit(Math.Max(1, timeLimit - stopwatch.ElapsedMilliseconds));
                }
                Task<Solver.ResultStatus> solving = Task.Run(() => solver.Solve());
                while (!solving.Wait(50))
                {
                    if (queryAbort()) solver.InterruptSolve();
                }
                status = solving.Result;
                if (status != Solver.ResultStatus.OPTIMAL)
                {
                    break;
                }
                // Exact: the earlier goals at their exact optima, or at GLOP's bounds if that leaves the feasible set.
                Dictionary<Decision, Rational> vertex = exact ? ExactVertex(variables, rows, exactBounds, queryAbort) ?? ExactVertex(variables, rows, new(), queryAbort) : null;
                foreach (var item in variables) item.Key.Value = vertex == null ? item.Value.SolutionValue() : (double)vertex[item.Key];
                // The later goals keep this one at its optimum.
                double optimum = objective.Value();
                Constraint kept = AddRow(goal, double.NegativeInfinity, optimum + 1e-7 * (1 + Math.Abs(optimum)));
                if (vertex != null) exactBounds[kept] = Value(goal, vertex);
            }

            return new Solution
            {
                Quality = status == Solver.ResultStatus.OPTIMAL ? SolverQuality.Optimal
                    : status == Solver.ResultStatus.INFEASIBLE ? SolverQuality.Infeasible
                    : status == Solver.ResultStatus.UNBOUNDED ? SolverQuality.Unbounded
                    : SolverQuality.Unknown
            };
        }

        /// <summary>The exact value of a linear expression at a vertex.</summary>
        private static Rational Value(Term term, Dictionary<Decision, Rational> vertex) =>
            term.Coefficients.Aggregate((Rational)0, (sum, item) => sum + item.Value * vertex[item.Key]);

        /// <summary>
        /// The vertex of GLOP's optimal basis in exact arithmetic: the nonbasic variables at their bound, the basic
        /// ones solved from the rows at a bound. Null when that fails (a singular basis, values out of range), when the
        /// vertex is off the feasible set (GLOP's basis is feasible only within its tolerances) or when queryAbort stops it.
        /// </summary>
        private static Dictionary<Decision, Rational> ExactVertex(Dictionary<Decision, Variable> variables, List<(Term Term, Constraint Row)> rows, Dictionary<Constraint, Rational> exactBounds, Func<bool> queryAbort)
        {
            var vertex = new Dictionary<Decision, Rational>();
            var basic = new Dictionary<Decision, int>();
            foreach (var item in variables)
            {
                if (item.Value.BasisStatus() == Solver.BasisStatus.BASIC) basic[item.Key] = basic.Count;
                else vertex[item.Key] = double.IsInfinity(item.Key.Domain.Lower) ? 0 : item.Key.Domain.Lower;
            }
            var a = new List<Dictionary<int, Rational>>();
            var b = new List<Rational>();
            foreach (var (term, row) in rows.Where(r => r.Row.BasisStatus() != Solver.BasisStatus.BASIC))
            {
                if (!exactBounds.TryGetValue(row, out Rational bound)) bound = double.IsInfinity(row.Lb()) ? row.Ub() : row.Lb();
                a.Add(new Dictionary<int, Rational>());
                foreach (var item in term.Coefficients.Where(c => c.Value != 0))
                {
                    if (basic.TryGetValue(item.Key, out int j)) a[a.Count - 1][j] = item.Value;
                    else bound -= item.Value * vertex[item.Key];
                }
                b.Add(bound);
            }
            if (a.Count != basic.Count) return null;
            // Sparse elimination, the row with the fewest entries first and in it the entry of fewest digits (the
            // numbers grow less); then back substitution.
            var pivots = new List<(int Row, int Column)>();
            var open = Enumerable.Range(0, a.Count).ToList();
            while (open.Count > 0)
            {
                int p = open.Aggregate((best, r) => a[r].Count < a[best].Count ? r : best);
                if (a[p].Count == 0 || queryAbort()) return null;
                int c = a[p].OrderBy(item => item.Value.Size).First().Key;
                open.Remove(p);
                pivots.Add((p, c));
                foreach (int r in open.Where(r => a[r].ContainsKey(c)))
                {
                    Rational f = a[r][c] / a[p][c];
                    foreach (var item in a[p])
                    {
                        Rational value = (a[r].TryGetValue(item.Key, out Rational old) ? old : 0) - f * item.Value;
                        if (value.Sign == 0) a[r].Remove(item.Key);
                        else a[r][item.Key] = value;
                    }
                    b[r] -= f * b[p];
                }
            }
            var x = new Rational[basic.Count];
            for (int k = pivots.Count - 1; k >= 0; k--)
            {
                var (p, c) = pivots[k];
                x[c] = (b[p] - a[p].Where(item => item.Key != c).Aggregate((Rational)0, (sum, item) => sum + item.Value * x[item.Key])) / a[p][c];
            }
            foreach (var item in basic) vertex[item.Key] = x[item.Value];
            bool Outside(Rational value, double bound, int side) => !double.IsInfinity(bound) && (value - bound).Sign == side;
            foreach (var (term, row) in rows)
            {
                Rational activity = Value(term, vertex);
                if (Outside(activity, row.Lb(), -1) || (exactBounds.TryGetValue(row, out Rational bound) ? (activity - bound).Sign > 0 : Outside(activity, row.Ub(), 1))) return null;
            }
            return vertex.All(v => !Outside(v.Value, v.Key.Domain.Lower, -1) && Math.Abs((double)v.Value) <= double.MaxValue) ? vertex : null;
        }
    }

    /// <summary>An exact fraction (lowest terms, positive denominator); a double converts to it exactly.</summary>
    internal readonly struct Rational
    {
        private readonly BigInteger n, d;

        private Rational(BigInteger n, BigInteger d)
        {
            BigInteger g = BigInteger.GreatestCommonDivisor(n, d) * d.Sign;
            this.n = n / g;
            this.d = d / g;
        }

        public int Sign => n.Sign;
        public int Size => n.ToByteArray().Length + d.ToByteArray().Length;

        public static implicit operator Rational(double x)
        {
            BigInteger d = 1;
            for (; x != Math.Floor(x); d *= 2) x *= 2;
            return new Rational(new BigInteger(x), d);
        }
        public static explicit operator double(Rational a)
        {
            // Long numerators or denominators would overflow a double: then the quotient shifted to 64 bits or more.
            int k = (a.d.ToByteArray().Length - a.n.ToByteArray().Length) * 8 + 64;
            return a.Size < 100 ? (double)a.n / (double)a.d : (double)(k >= 0 ? (a.n << k) / a.d : a.n / (a.d << -k)) * Math.Pow(2, -k);
        }
        public static Rational operator +(Rational a, Rational b) => new Rational(a.n * b.d + b.n * a.d, a.d * b.d);
        public static Rational operator -(Rational a, Rational b) => new Rational(a.n * b.d - b.n * a.d, a.d * b.d);
        public static Rational operator *(Rational a, Rational b) => new Rational(a.n * b.n, a.d * b.d);
        public static Rational operator /(Rational a, Rational b) => new Rational(a.n * b.d, a.d * b.n);
    }
}
