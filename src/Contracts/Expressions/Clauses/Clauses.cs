/*
 * Renders parsed template clauses to strings against a map of named variables. Clauses
 * concatenates its children in order, and IfClause prints the first branch whose condition holds.
 * LiteralClause first asks the property expression engine to resolve the literal and falls back to
 * replacing $name tokens. UnaryBooleanClause prints its argument clauses, passes them to a named
 * function found by reflection and parses the result as a boolean. All instances share one static
 * function registry, which is filled once under a lock; rendering options come from the bp member
 * inherited from Clause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Contracts.Expressions.Properties;

namespace Contracts.Expressions.Clauses
{
    public class Clauses : Clause
    {
        public Clauses(ParserParameters parameters) : base(parameters) {}
        /// <summary>
        /// An empty clause list prints as an empty string.
        /// </summary>
        public override string Print(Dictionary<string, object> variable_map)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Clause c in clauses)
            {
                sb.Append(c.Print(variable_map));
            }
            return sb.ToString();
        }
        public List<Clause> clauses = new List<Clause>();
    }

    public class IfClause : Clause
    {
        public IfClause(ParserParameters parameters) : base(parameters) { else_clause = new Clauses(parameters); }
        /// <summary>
        /// if_clause is read without a null check, so it must be set before Print is called. The
        /// else-if branches are tested in list order and only the first true branch is printed.
        /// </summary>
        public override string Print(Dictionary<string, object> variable_map)
        {
            if (if_clause.Item1.IsTrue(variable_map))
                return if_clause.Item2.Print(variable_map);

            foreach (var t in else_if_clauses)
            {
                if (t.Item1.IsTrue(variable_map))
                    return t.Item2.Print(variable_map);
            }
            // The constructor always creates else_clause, and an empty else branch prints nothing,
            // the same as having no else.
            if (else_clause != null && else_clause.clauses.Count > 0)
                return else_clause.Print(variable_map);
            return "";
        }
        public Tuple<BooleanClause, Clause> if_clause;
        public List<Tuple<BooleanClause, Clause>> else_if_clauses = new List<Tuple<BooleanClause, Clause>>();
        public Clauses else_clause;
    }

    public class LiteralClause : Clause
    {
        public string literal;
        public LiteralClause(string lit, ParserParameters parameters) : base(parameters) { this.literal = lit; }

        public override string Print(Dictionary<string, object> variable_map)
        {
            string tmp = literal;

			PropertyExpressionInfo info;
			// When the engine resolves the literal, its result wins and no $ substitution happens.
			// A null info means the expression path hit a null value, so nothing is printed. Only
			// this path applies the encoder.
			if (this.bp.engine != null && this.bp.engine.Process(variable_map, literal, out info,this.bp.return_blank_after_failed_prop_match))
            {
				if (info == null)
					return "";

				string ret = info.ToString ();
				if (this.bp.encoder != null)
					ret = this.bp.encoder (ret);
				if (this.bp.PrintStringLiteralsInQuotes)
					return string.Format ("\"{0}\"", ret);
				return ret;
			}

            // sort them and start with the longest ones first
            List<string> keys = variable_map.Keys.ToList();
            // Longest names are replaced first so that a short name never eats the start of a
            // longer one. For example, with keys "a" and "ab" and the literal "$ab", replacing "a"
            // first would give a's value followed by "b". Equal lengths are ordered
            // alphabetically.
            keys.Sort(delegate(string str1, string str2)
            {
                int l1 = str1.Length;
                int l2 = str2.Length;

                if (l1 > l2)
                    return -1;
                else if (l2 > l1)
                    return 1;

                return str1.CompareTo(str2);
            });
  
            foreach (string variable_name in keys)
            {
                // A null value is substituted as an empty string. With quoting on, it still
                // becomes "" in quotes.
                string var_val = "";
                if (variable_map[variable_name] != null)
                    var_val = variable_map[variable_name].ToString();
                if (this.bp.PrintStringLiteralsInQuotes)
                    var_val = "\"" + var_val + "\"";

                // the variables are preceded by $
                tmp = tmp.Replace("$" + variable_name, var_val);
            }
            return tmp;
        }
    }

    public class UnaryBooleanClause : BooleanClause
    {
        /// <summary>
        /// A static registry shared by every instance and keyed by each function's Name. It is
        /// filled on first use, and a later registration under the same name replaces the earlier
        /// one.
        /// </summary>
        static Dictionary<string, CommonFunctions.IExpressionFunction> _known_funcs = new Dictionary<string,CommonFunctions.IExpressionFunction>();
        private void LoadFuncs(System.Reflection.Assembly source_assembly, Dictionary<string, CommonFunctions.IExpressionFunction> functions)
        {
		if (source_assembly == null)
			return;
                // Types are matched by the interface name "IExpressionFunction". Each match is
                // created through its public parameterless constructor, so every implementation
                // needs one.
                foreach (Type type in source_assembly.GetTypes().Where(type => type.GetInterface("IExpressionFunction") != null))
                {
                    CommonFunctions.IExpressionFunction obj = (CommonFunctions.IExpressionFunction)type.GetConstructor(new Type[] { }).Invoke(null);
                    _known_funcs[obj.Name] = obj;
                }
        }
        private List<Clause> _parameters;
        private string _function;
        public UnaryBooleanClause(string function, List<Clause> clauses, ParserParameters parameters) : base(parameters)
        {
            _parameters = clauses;
            _function = function;
        }

        protected override bool DetermineIsTrue(Dictionary<string, object> variable_map)
        {
            CommonFunctions.IExpressionFunction func = null;
            lock (_known_funcs)
            {
                // The registry is loaded only while it is empty. Because the entry assembly is
                // scanned after this one, its functions override same-named functions here. The
                // lock keeps concurrent first calls from loading or reading a half-filled
                // dictionary.
                if (_known_funcs.Count == 0)
                {
                    LoadFuncs(GetType().Assembly, _known_funcs);
                    LoadFuncs(System.Reflection.Assembly.GetEntryAssembly(), _known_funcs);
                }
                if (!_known_funcs.ContainsKey(_function))
                    throw new Exception("Unknown function " + _function);
                func = _known_funcs[_function];
            }
            // Arguments are rendered outside the lock, each through its own clause's Print with
            // the same variable map.
            List<String> parameters = new List<String>();
            foreach (Clause clause in _parameters)
            {
                parameters.Add(clause.Print(variable_map));
            }


            // A null result, or text that Boolean.TryParse rejects, counts as false. TryParse
            // ignores case, so "True" or "false" parse, while "1" or "yes" give false.
            object o = func.Run(parameters, variable_map);
            if (o == null)
                return false;
            bool b;
            if (!Boolean.TryParse(o.ToString(), out b))
                return false;
            return b;
        }
    }
}
