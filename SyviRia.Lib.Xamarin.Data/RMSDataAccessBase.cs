/*
 * Gives generic SQLite storage for one model type. The constructor opens the database file,
 * creating it if needed, at a path from the resolved ISQLite service, and creates the table for
 * the concrete type that the dependency container returns for T. Save inserts or updates depending
 * on whether a row with the model's _id exists, and can run inside a transaction that is rolled
 * back on failure. Filtered reads and deletes hand the lambda body to RMSExpressionConverter. It
 * returns a SQL condition with '?' placeholders and fills a shared argument list in placeholder
 * order, and the statement and list are then executed together.
 */
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Data.Interface;
using SyviRia.Lib.Xamarin.Model.Interface;
using SQLite;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Text;

namespace SyviRia.Lib.Xamarin.Data
{
    public class RMSDataAccessBase<T> : IRMSDataAccessBase<T> where T : IRMSModel
    {
        private SQLiteConnection database;

        private RMSExpressionConverter<T> _expressionConverter;

        /// <summary>
        /// Mapping of the concrete type resolved in the constructor; every built query takes its
        /// table name and columns from it.
        /// </summary>
        private TableMapping map;

        public virtual SQLiteConnection DataBase => database;

        public RMSDataAccessBase(string dbName)
        {
            _expressionConverter = new RMSExpressionConverter<T>();

            // The platform-specific ISQLite implementation must be registered in the container
            // before this constructor runs.
            string path = RMSDependencyResolver.Container.GetService<ISQLite>().GetPathConnection(dbName);

            database = new SQLiteConnection(path, SQLiteOpenFlags.ReadWrite |
                                                 SQLiteOpenFlags.Create |
                                                 SQLiteOpenFlags.SharedCache, true);

            // T may be an interface, so the instance from the container is used only for its
            // runtime type, which decides the table and the mapping.
            Type t = GetImodel().GetType();

            map = database.GetMapping(t);

            // Creates the table for that type when it does not exist yet, so later queries can
            // rely on it.
            database.CreateTable(t);
        }

        private object GetImodel()
        {
            return RMSDependencyResolver.Container.GetService<T>();
        }

        private void Update(T model)
        {
            database.Update(model);
        }

        private void Insert(T model)
        {
            database.Insert(model);
        }

        public virtual void Save(T model)
        {
            // Throws InvalidCastException if the model does not implement IRMSModelBase. The row
            // is inserted when no stored row has this _id or the found row's _id is not positive.
            IRMSModelBase modelBase = (IRMSModelBase)model;
            if (Exist(modelBase._id))
            {
                Update(model);
            }
            else
            {
                Insert(model);
            }
        }

        public virtual void Save(T model, bool transaction)
        {
            if (transaction)
            {
                try
                {
                    // BeginTransaction sits inside the try, so a failure anywhere from begin to
                    // commit triggers Rollback, and the original exception is rethrown unchanged.
                    database.BeginTransaction();
                    Save(model);
                    database.Commit();
                }
                catch (Exception)
                {
                    database.Rollback();
                    throw;
                }
            }
            else
            {
                Save(model);
            }
        }

        public virtual T Get(int id)
        {
            // Find looks the row up by primary key in the mapping of the concrete type and yields
            // null when no row matches.
            TableMapping mappingTable = database.GetMapping(GetImodel().GetType());

            return (T)database.Find(id, mappingTable);
        }

        public virtual Boolean Exist(int id)
        {
            // Relies on Get returning null for a missing row.
            IRMSModelBase model = (IRMSModelBase)Get(id);

            if (model != null && model._id > 0)
            {
                return true;
            }

            return false;
        }

        public virtual int Delete(Expression<Func<T, bool>> query)
        {
            var arguments = new List<object>();
            // For x => x.Age > 18 on a table named Person, this builds "DELETE FROM Person WHERE (
            // Person.Age  > ?)", and arguments receives 18.
            string sqlDelete = "DELETE FROM " + this.map.TableName + " WHERE " + this._expressionConverter.CompileExpression(query.Body, this.map, arguments).CommandText;

            // The arguments list must keep the same order as the '?' placeholders in the text;
            // Execute returns the number of deleted rows.
            return database.Execute(sqlDelete, arguments.ToArray());
        }

        public virtual int Delete(int id)
        {
            // The row is first loaded so that Delete can remove it by the primary key of the
            // loaded object.
            var obj = Get(id);

            // No row with this id: nothing is deleted.
            return obj == null ? 0 : database.Delete(obj);
        }

        public virtual IEnumerable<T> Get(Expression<Func<T, bool>> query)
        {
            var arguments = new List<object>();
            // A comparison with null, such as x => x.Name == null, compiles to "( Person.Name  is
            // null)" and binds no argument.
            string sqlSelect = "SELECT * FROM " + this.map.TableName + " WHERE " + this._expressionConverter.CompileExpression(query.Body, this.map, arguments).CommandText;

            // The connection materialises objects of the mapped concrete type; Cast turns them
            // into T.
            return this.InternalQuery<T>(this.map, sqlSelect, arguments.ToArray()).Cast<T>();
        }

        public virtual IEnumerable<T> GetAll()
        {
            string sqlSelect = "SELECT * FROM " + this.map.TableName;

            return this.InternalQuery<T>(this.map, sqlSelect).Cast<T>();
        }

        private IEnumerable<TResult> InternalQuery<TResult>(TableMapping mapping, string query, params object[] parameters)
        {
            return this.database.Query(mapping, query, parameters).Cast<TResult>();
        }
    }

    /// <summary>
    /// Translates the body of a filter lambda into a SQL condition. Values are not written into the
    /// text; each becomes a '?' placeholder, and its value is appended to the caller's list in the
    /// same order.
    /// </summary>
    public class RMSExpressionConverter<T>
    {
        /// <summary>
        /// Collects arguments into a fresh list of its own. Only the text is returned, prefixed
        /// with " WHERE " when includeWhere is true.
        /// </summary>
        public CompileResult CompileExpression(Expression expression, TableMapping mapping, bool includeWhere = true)
        {
            var result = this.CompileExpression(expression, mapping, new List<object>());
            var command = result.CommandText;

            result.CommandText = (includeWhere ? " WHERE " : "") + command;

            return result;

        }

        /// <summary>
        /// Recursive entry point: each branch returns the SQL fragment for one node and appends the
        /// values that fragment binds, so child calls must run left to right to keep placeholders
        /// and values aligned.
        /// </summary>
        public CompileResult CompileExpression(Expression expression, TableMapping mapping, List<object> bindableArguments)
        {
            BinaryExpression binaryExpression = expression as BinaryExpression;

            if (expression == null)
                throw new NotSupportedException("Expression is NULL");

            if (binaryExpression != null)
            {
                var expr = binaryExpression;

                string sqlText = string.Empty;
                if (expr != null)
                {
                    // Argument counts are recorded before each side so that the single placeholder
                    // added by a null operand can be removed by index.
                    int leftStart = bindableArguments.Count;
                    CompileResult leftResult = this.CompileExpression(expr.Left, mapping, bindableArguments);
                    int rightStart = bindableArguments.Count;
                    CompileResult rightResult = this.CompileExpression(expr.Right, mapping, bindableArguments);

                    // A side compiled to a bare placeholder holding null (a null constant or a
                    // null captured variable) turns "= null" into "is null" and "<> null" into "is
                    // not null". Its argument is dropped, because no placeholder remains for it.
                    if (leftResult.CommandText == "?" && leftResult.Value == null)
                    {
                        bindableArguments.RemoveAt(leftStart);
                        sqlText = this.CompileNullBinaryExpression(expr, rightResult);
                    }
                    else if (rightResult.CommandText == "?" && rightResult.Value == null)
                    {
                        bindableArguments.RemoveAt(rightStart);
                        sqlText = this.CompileNullBinaryExpression(expr, leftResult);
                    }
                    else
                        sqlText = "(" + leftResult.CommandText + " " + this.GetSqlName(expr) + " " + rightResult.CommandText + ")";
                }

                return new CompileResult
                {
                    CommandText = sqlText
                };
            }

            if (expression.NodeType == ExpressionType.Call)
            {
                var expr = (MethodCallExpression)expression;
                
                var args = new CompileResult[expr.Arguments.Count];
                // These marks let later branches discard the values bound by the receiver when its
                // text is not used.
                int objStart = bindableArguments.Count;
                var obj = expr.Object != null ? this.CompileExpression(expr.Object, mapping, bindableArguments) : null;
                int argsStart = bindableArguments.Count;

                for (int i = 0; i < args.Length; ++i)
                    args[i] = this.CompileExpression(expr.Arguments[i], mapping, bindableArguments);

                string cmtText = String.Empty;
                object cmtValue = null;

                // Method calls are matched by name and argument count. Two-argument Contains is
                // the static form Contains(collection, item), so with a captured list it gives "(
                // Person.Id  IN (?,?,?))".
                if (expr.Method.Name == "Like" && args.Length == 2)          
                    cmtText = "(" + args[0].CommandText + " LIKE " + args[1].CommandText + ")";
                
                else if (expr.Method.Name == "Contains" && args.Length == 2)           
                    cmtText = "(" + args[1].CommandText + " IN " + args[0].CommandText + ")";
                
                else if (expr.Method.Name == "Contains" && args.Length == 1)
                {
                    // On a string receiver Contains becomes a substring LIKE. On any other
                    // receiver, such as a captured list, it becomes an IN test of the argument
                    // against the receiver's "(?,?)" list.
                    if (expr.Object != null && expr.Object.Type == typeof(string))              
                        cmtText = "(" + obj.CommandText + " LIKE ( '%' || " + args[0].CommandText + " || '%' )) ";
                    
                    else                 
                        cmtText = "(" + args[0].CommandText + " IN " + obj.CommandText + ")";               
                }
                else if (expr.Method.Name == "StartsWith" && args.Length == 1)            
                    cmtText = "(" + obj.CommandText + " LIKE ( " + args[0].CommandText + " || '%' ))";
                
                else if (expr.Method.Name == "EndsWith" && args.Length == 1)              
                    cmtText = "(" + obj.CommandText + " LIKE ( '%' || " + args[0].CommandText + " ))";
                
                else if (expr.Method.Name == "IsNullOrEmpty" && args.Length == 1)
                {
                    // The argument's text appears twice in the output, so a placeholder's value is
                    // bound a second time to match; "abc" gives two arguments, both "abc".
                    if (args[0].CommandText == "?")
                        bindableArguments.Add(args[0].Value);
                    cmtText = " ( " + args[0].CommandText + " IS NULL OR " + args[0].CommandText + " = '')";
                }
                
                else if (expr.Method.Name == "Equals" && args.Length == 1)            
                    cmtText = "(" + obj.CommandText + " = (" + args[0].CommandText + "))";
                
                else if (expr.Method.Name == "ToLower")          
                    cmtText = "(lower(" + obj.CommandText + "))";
                
                else if (expr.Method.Name == "ToUpper")         
                    cmtText = "(upper(" + obj.CommandText + "))";
                
                else if (expr.Method.Name == "ToString")
                {
                    // The string is computed now from the receiver's value, and every argument
                    // bound since objStart is replaced by that one string. On a column the
                    // receiver's Value is null, so this throws NullReferenceException.
                    cmtValue = obj.Value.ToString();
                    bindableArguments.RemoveRange(objStart, bindableArguments.Count - objStart);
                    bindableArguments.Add(cmtValue);
                    cmtText = "?";
                }
                
                else
                {
                    // Any other method becomes a SQL function of the same lowercased name over the
                    // arguments, e.g. Math.Abs(x.Age) gives "abs( Person.Age )". The receiver's
                    // bound values are removed because its text is not emitted.
                    if (obj != null)
                        bindableArguments.RemoveRange(objStart, argsStart - objStart);
                    cmtText = expr.Method.Name.ToLower() + "(" + string.Join(",", args.Select(a => a.CommandText).ToArray()) + ")";
                }

                return new CompileResult { CommandText = cmtText, Value = cmtValue };
            }

            // Constants are always bound, never inlined; Value carries the constant so callers can
            // detect null.
            if (expression.NodeType == ExpressionType.Constant)
            {
                var c = (ConstantExpression) expression;
                bindableArguments.Add(c.Value);

                return new CompileResult { CommandText = "?", Value = c.Value };
            }
            // Conversions such as int to int? are applied to the already bound value, which
            // replaces the last argument. This assumes the operand bound exactly one value and
            // bound it last. Column operands keep their text unchanged.
            if (expression.NodeType == ExpressionType.Convert)
            {
                var u = (UnaryExpression) expression;
                Type ty = u.Type;
                var valueResult = this.CompileExpression(u.Operand, mapping, bindableArguments);
                object converted = valueResult.Value != null ? this.ConvertTo(valueResult.Value, ty) : null;
                if (valueResult.CommandText == "?" && converted != null)
                    bindableArguments[bindableArguments.Count - 1] = converted;

                return new CompileResult { CommandText = valueResult.CommandText, Value = converted };
            }
            if (expression.NodeType == ExpressionType.TypeAs)
            {
                var u = (UnaryExpression) expression;
                Type ty = u.Type;
                var operandResult = this.CompileExpression(u.Operand, mapping, bindableArguments);
                object converted = operandResult.Value != null ? this.ConvertTo(operandResult.Value,ty) : null;
                if (operandResult.CommandText == "?" && converted != null)
                    bindableArguments[bindableArguments.Count - 1] = converted;
                return new CompileResult { CommandText = operandResult.CommandText, Value = converted };
            }
            // Member access either names a column of the lambda parameter or reads a value that is
            // evaluated now and bound.
            if (expression.NodeType == ExpressionType.MemberAccess)
            {
                var expr = (MemberExpression)expression;

                if (expr.Expression != null && expr.Expression.NodeType == ExpressionType.Parameter)
                {
                    var columnName = expr.Member.Name;
                    // First throws InvalidOperationException when the property has no mapped
                    // column. The emitted text has the form " Table.Column ", with surrounding
                    // spaces.
                    var column = mapping.Columns.First(c => c.PropertyName == columnName);
                    return new CompileResult { CommandText = column == null ? columnName : String.Format(" {0}.{1} ", mapping.TableName, column.Name) };
                }

                object obj = null;
                if (expr.Expression != null)
                {
                    // The owning object is compiled only to obtain its value; the arguments it
                    // bound are removed again, and a null owner makes the translation fail.
                    int start = bindableArguments.Count;
                    var r = this.CompileExpression(expr.Expression, mapping, bindableArguments);
                    if (r.Value == null)
                        throw new NotSupportedException("Member access failed to compile expressionession");
                    bindableArguments.RemoveRange(start, bindableArguments.Count - start);
                    obj = r.Value;
                }

                object o = null;
                if (expr.Member is PropertyInfo)
                {
                    PropertyInfo pro = (PropertyInfo)expr.Member;
                    o = pro.GetValue(obj, null);
                }
                else if (expr.Member is FieldInfo)
                {
                    // Fields, including variables captured by a lambda's closure, are read by
                    // compiling and invoking the whole member expression.
                    o = Expression.Lambda(expression).Compile().DynamicInvoke();
                }
                else throw new NotSupportedException("MemberExpr: " + (expr.Member.DeclaringType));

                // Collections other than strings and byte arrays are expanded into one placeholder
                // per element, e.g. a list {1, 2} gives "(?,?)" and binds 1 and 2. An empty
                // collection gives "()".
                if (o != null && o is System.Collections.IEnumerable &&
                    !(o is string) && !(o is IEnumerable<byte>))
                {
                    var sb = new StringBuilder();
                    sb.Append("(");
                    var head = "";
                    foreach (var a in (System.Collections.IEnumerable)o)
                    {
                        bindableArguments.Add(a);
                        sb.Append(head);
                        sb.Append("?");
                        head = ",";
                    }
                    sb.Append(")");
                    return new CompileResult { CommandText = sb.ToString(), Value = o };
                }
                else
                {
                    bindableArguments.Add(o);
                    return new CompileResult { CommandText = "?", Value = o };
                }
            }

            // Other node kinds, such as Not or conditional expressions, are not translated.
            throw new NotSupportedException("Cannot compile: " + expression.NodeType.ToString());
        }

        public string GetSqlName(Expression expression)
        {
            ExpressionType nodeType = expression.NodeType;

            if (nodeType == ExpressionType.GreaterThan) return ">";
            if (nodeType == ExpressionType.GreaterThanOrEqual) return ">=";
            if (nodeType == ExpressionType.LessThan) return "<";
            if (nodeType == ExpressionType.LessThanOrEqual) return "<=";
            // The non-short-circuit & and | operators map to SQLite's bitwise operators, while &&
            // and || map to AND and OR. Other operators, such as arithmetic, throw.
            if (nodeType == ExpressionType.And) return "&";
            if (nodeType == ExpressionType.AndAlso) return "AND";
            if (nodeType == ExpressionType.Or) return "|";
            if (nodeType == ExpressionType.OrElse) return "OR";
            if (nodeType == ExpressionType.Equal) return "=";
            if (nodeType == ExpressionType.NotEqual) return "<>";

            throw new NotSupportedException("Cannot get SQL for: " + nodeType.ToString());
        }

        /// <summary>
        /// Renders a value as literal SQL text: enums by name, strings quoted with embedded quotes
        /// doubled (O'Neil becomes 'O''Neil'), and unlisted types as an empty string.
        /// </summary>
        private string ConvertTo(object instance)
        {
            if (instance == null)
                return null;

            if (instance is Enum)
                return instance.ToString();

            switch (instance.GetType().Name.ToLower())
            {
                case "int16":
                case "int32":
                case "integer":
                case "double":
                case "long":
                case "decimal":
                case "bool":
                    return string.Format("'{0}'", instance.ToString());
                case "boolean":
                    return ((bool)instance) ? "1" : "0";
                case "string":
                    return string.Format("'{0}'", instance.ToString().Replace("'", "''"));
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// For a nullable target a null instance stays null, and other values are changed to the
        /// underlying type.
        /// </summary>
        public object ConvertTo(object instance, Type type)
        {
            var t = Nullable.GetUnderlyingType(type);

            // Strings are parsed with pt-BR conventions, so "1,5" converted to double yields 1.5.
            var cultureInfo = new CultureInfo("pt-BR");

            if (t != null)
            {
                return instance == null ? null : Convert.ChangeType(instance, t, cultureInfo);
            }
            else
            {
                return Convert.ChangeType(instance, type, cultureInfo);
            }
        }

        /// <summary>
        /// Only equality and inequality with null are supported; x.Age &gt; null, for instance,
        /// throws NotSupportedException.
        /// </summary>
        public string CompileNullBinaryExpression(BinaryExpression expression, CompileResult parameter)
        {
            if (expression.NodeType == ExpressionType.Equal)
                return "(" + parameter.CommandText + " is null)";
            if (expression.NodeType == ExpressionType.NotEqual)
                return "(" + parameter.CommandText + " is not null)";

            throw new NotSupportedException("Cannot compile Null-BinaryExpression with type " +
                                            expression.NodeType.ToString());
        }
    }

    /// <summary>
    /// One compiled fragment. Value holds the evaluated value when CommandText is a placeholder or
    /// an expanded list, and stays null for columns and composite conditions.
    /// </summary>
    public class CompileResult
    {
        public string CommandText { get; set; }
        public object Value { get; set; }
    }
}
