// Stand-in for Microsoft.SolverFoundation.Services (Solver Foundation is not served): the types the stringer
// model uses to state a linear program. Solve hands it to Google.OrTools' GLOP: the goals are minimised one
// after another in the order they were added, each later one over the optimal set of those before.
using System;
using System.Collections.Generic;
using System.Diagnostics;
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
            var variables = new Dictionary<Decision, Variable>();
            foreach (Decision decision in model.Decisions)
            {
                variables[decision] = solver.MakeNumVar(decision.Domain.Lower, double.PositiveInfinity, decision.Name);
            }
            Constraint AddRow(Term term, double lower, double upper)
            {
                Constraint row = solver.MakeConstraint(lower, upper);
                foreach (var item in term.Coefficients) row.SetCoefficient(variables[item.Key], item.Value);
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
                foreach (var item in variables) item.Key.Value = item.Value.SolutionValue();
                // The later goals keep this one at its optimum.
                double optimum = objective.Value();
                AddRow(goal, double.NegativeInfinity, optimum + 1e-7 * (1 + Math.Abs(optimum)));
            }

            return new Solution
            {
                Quality = status == Solver.ResultStatus.OPTIMAL ? SolverQuality.Optimal
                    : status == Solver.ResultStatus.INFEASIBLE ? SolverQuality.Infeasible
                    : status == Solver.ResultStatus.UNBOUNDED ? SolverQuality.Unbounded
                    : SolverQuality.Unknown
            };
        }
    }
}
