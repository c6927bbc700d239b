// Stand-in: an Entity Framework 6 store provider for SQLite. No EF6 provider that runs here is served
// for any database (see README), so this small one turns the command trees that BackLogger's queries and
// saves produce into SQLite SQL, with every value as a parameter, and runs it through Mono's own ADO.NET
// provider (DbProviderFactories invariant "Mono.Data.Sqlite"). It is registered in Web.config.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace BackLogger.Stubs
{
    public class SqliteProviderServices : DbProviderServices
    {
        public const string ProviderInvariantName = "Mono.Data.Sqlite";
        public static readonly SqliteProviderServices Instance = new SqliteProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // Every connection gets the fixed token "3" and the connection is never read; EF's own
            // SqlProviderServices derives its token from the connected server's version.
            return "3";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqliteProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var generator = new SqliteSqlGenerator();
            string sql = generator.Generate(commandTree);
            foreach (var parameter in commandTree.Parameters)
                generator.Parameters.Add(new KeyValuePair<string, object>(parameter.Key, ((PrimitiveType)parameter.Value.EdmType).PrimitiveTypeKind));
            return new SqliteCommandDefinition(sql, generator.Parameters);
        }
    }

    public class SqliteCommandDefinition : DbCommandDefinition
    {
        private readonly string _sql;
        private readonly List<KeyValuePair<string, object>> _parameters;

        public SqliteCommandDefinition(string sql, List<KeyValuePair<string, object>> parameters)
        {
            _sql = sql;
            _parameters = parameters;
        }

        /// <summary>A command with the SQL and its parameters; a tree's own parameters (a PrimitiveTypeKind here) get their values from EF.</summary>
        public override DbCommand CreateCommand()
        {
            DbCommand command = DbProviderFactories.GetFactory(SqliteProviderServices.ProviderInvariantName).CreateCommand();
            command.CommandText = _sql;
            foreach (var pair in _parameters)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = pair.Key;
                if (pair.Value is PrimitiveTypeKind)
                    parameter.DbType = DbTypeOf((PrimitiveTypeKind)pair.Value);
                else
                    parameter.Value = pair.Value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static DbType DbTypeOf(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                default: return DbType.String;
            }
        }
    }

    public class SqliteProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// Only four store types are declared, so a property of any other kind, such as a decimal,
        /// a double or a Guid, finds no match and GetStoreType's First throws
        /// InvalidOperationException, while full EF providers declare far more types.
        /// </summary>
        private const string ManifestXml =
            "<ProviderManifest Namespace=\"SQLite\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>" +
            "<Type Name=\"int\" PrimitiveTypeKind=\"Int32\" />" +
            "<Type Name=\"bit\" PrimitiveTypeKind=\"Boolean\" />" +
            "<Type Name=\"datetime\" PrimitiveTypeKind=\"DateTime\"><FacetDescriptions><Precision DefaultValue=\"3\" Constant=\"true\" /></FacetDescriptions></Type>" +
            "<Type Name=\"nvarchar\" PrimitiveTypeKind=\"String\"><FacetDescriptions><MaxLength Minimum=\"1\" Maximum=\"1073741823\" DefaultValue=\"1073741823\" Constant=\"false\" />" +
            "<Unicode DefaultValue=\"true\" Constant=\"true\" /><FixedLength DefaultValue=\"false\" Constant=\"true\" /></FacetDescriptions></Type>" +
            "</Types></ProviderManifest>";

        public SqliteProviderManifest() : base(XmlReader.Create(new StringReader(ManifestXml)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edmType = (PrimitiveType)((PrimitiveType)storeType.EdmType).GetEdmPrimitiveType();
            return edmType.PrimitiveTypeKind == PrimitiveTypeKind.String
                ? TypeUsage.CreateStringTypeUsage(edmType, true, false)
                : TypeUsage.CreateDefaultTypeUsage(edmType);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveTypeKind kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            PrimitiveType storeType = GetStoreTypes().First(t => t.PrimitiveTypeKind == kind);
            return kind == PrimitiveTypeKind.String
                ? TypeUsage.CreateStringTypeUsage(storeType, true, false)
                : TypeUsage.CreateDefaultTypeUsage(storeType);
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every information type throws here, whereas EF's own provider manifests return the
            // store schema definition and mapping XML that schema-reading tools ask for.
            throw new NotSupportedException(informationType);
        }
    }

    /// <summary>
    /// Writes SQL for a command tree. Each collection becomes a sub-select whose columns are the leaves of its
    /// element type, named by their path ("Extent1.Title" for the Title of the Extent1 part of a join row), so a
    /// property path through variables, such as Var(Join2).Join1.Extent2.Title, is one quoted column of its alias.
    /// </summary>
    public class SqliteSqlGenerator
    {
        public readonly List<KeyValuePair<string, object>> Parameters = new List<KeyValuePair<string, object>>();
        private bool _unqualified;
        private int _aliases;

        public string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return "SELECT * FROM " + Relation(query.Query);

            var modification = (DbModificationCommandTree)tree;
            _unqualified = true;
            string table = Quote(TableOf(((DbScanExpression)modification.Target.Expression).Target));
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                return "INSERT INTO " + table + " (" + string.Join(", ", clauses.Select(c => Scalar(c.Property))) +
                       ") VALUES (" + string.Join(", ", clauses.Select(c => Scalar(c.Value))) + ")" + Returning(insert.Returning);
            }
            var update = (DbUpdateCommandTree)tree;
            return "UPDATE " + table + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Scalar(c.Property) + " = " + Scalar(c.Value))) +
                   " WHERE " + Scalar(update.Predicate) + Returning(update.Returning);
        }

        private string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns(returning);
        }

        private static string TableOf(EntitySetBase set)
        {
            var entitySet = set as EntitySet;
            return entitySet != null && !string.IsNullOrEmpty(entitySet.Table) ? entitySet.Table : set.Name;
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static string Path(string prefix, string name)
        {
            return prefix.Length == 0 ? name : name.Length == 0 ? prefix : prefix + "." + name;
        }

        /// <summary>The paths of the primitive leaves of a type: "" for a primitive, else each property's leaves after its name.</summary>
        private static IEnumerable<string> Leaves(TypeUsage type)
        {
            var structural = type.EdmType as StructuralType;
            if (structural == null)
                return new[] { "" };
            var properties = structural is EntityType ? ((EntityType)structural).Properties.Cast<EdmMember>() : structural.Members;
            return properties.SelectMany(p => Leaves(p.TypeUsage).Select(leaf => Path(p.Name, leaf)));
        }

        private static IEnumerable<string> Leaves(DbExpressionBinding binding)
        {
            return Leaves(((CollectionType)binding.Expression.ResultType.EdmType).TypeUsage);
        }

        /// <summary>A from-item: a table, or a parenthesised select.</summary>
        private string Relation(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return Quote(TableOf(((DbScanExpression)e).Target));
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "(SELECT * FROM " + From(filter.Input) + " WHERE " + Scalar(filter.Predicate) + ")";
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    return "(SELECT " + Columns(project.Projection) + " FROM " + From(project.Input) + ")";
                case DbExpressionKind.Sort:
                    var sort = (DbSortExpression)e;
                    return "(SELECT * FROM " + From(sort.Input) + " ORDER BY " +
                           string.Join(", ", sort.SortOrder.Select(k => Scalar(k.Expression) + (k.Ascending ? " ASC" : " DESC"))) + ")";
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "(SELECT * FROM " + Relation(limit.Argument) + " AS \"Limit_" + (++_aliases) + "\" LIMIT " + Scalar(limit.Limit) + ")";
                case DbExpressionKind.LeftOuterJoin:
                    var join = (DbJoinExpression)e;
                    return "(SELECT " + JoinColumns(join.Left, join.Right) + " FROM " + From(join.Left) + " LEFT OUTER JOIN " + From(join.Right) + " ON " + Scalar(join.JoinCondition) + ")";
                default:
                    // Only scans, filters, projections, sorts, limits and left outer joins become
                    // SQL; any other collection, such as an inner join, a group-by or a union,
                    // throws here, while a full EF provider writes SQL for these.
                    throw new NotSupportedException("SQLite stand-in: no SQL for a " + e.ExpressionKind + " collection");
            }
        }

        private string From(DbExpressionBinding binding)
        {
            return Relation(binding.Expression) + " AS " + Quote(binding.VariableName);
        }

        private static string JoinColumns(params DbExpressionBinding[] bindings)
        {
            return string.Join(", ", bindings.SelectMany(b => Leaves(b).Select(leaf => Quote(b.VariableName) + "." + Quote(leaf) + " AS " + Quote(Path(b.VariableName, leaf)))));
        }

        private string Columns(DbExpression projection)
        {
            var columns = new List<string>();
            Flatten(projection, "", columns);
            return string.Join(", ", columns);
        }

        /// <summary>Adds "sql AS path" for each leaf of a value: a primitive, a new row, or a row reached through variables.</summary>
        private void Flatten(DbExpression e, string prefix, List<string> columns)
        {
            if (!(e.ResultType.EdmType is StructuralType))
            {
                columns.Add(Scalar(e) + " AS " + Quote(prefix));
                return;
            }
            var row = e as DbNewInstanceExpression;
            if (row != null)
            {
                var members = ((StructuralType)e.ResultType.EdmType).Members;
                for (int i = 0; i < row.Arguments.Count; i++)
                    Flatten(row.Arguments[i], Path(prefix, members[i].Name), columns);
                return;
            }
            foreach (string leaf in Leaves(e.ResultType))
                columns.Add(Column(e, leaf) + " AS " + Quote(Path(prefix, leaf)));
        }

        /// <summary>The column of a property path that starts at a variable: "Var"."path".</summary>
        private string Column(DbExpression e, string path)
        {
            while (e.ExpressionKind == DbExpressionKind.Property)
            {
                var property = (DbPropertyExpression)e;
                path = Path(property.Property.Name, path);
                e = property.Instance;
            }
            var variable = (DbVariableReferenceExpression)e;
            return _unqualified ? Quote(path) : Quote(variable.VariableName) + "." + Quote(path);
        }

        private string Parameter(object value)
        {
            string name = "p" + Parameters.Count;
            Parameters.Add(new KeyValuePair<string, object>(name, value));
            return "@" + name;
        }

        private string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Property:
                    return Column(e, "");
                case DbExpressionKind.Constant:
                    return Parameter(((DbConstantExpression)e).Value);
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.IsNull:
                    return "(" + Scalar(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.And:
                    return Binary((DbBinaryExpression)e, " AND ");
                case DbExpressionKind.Equals:
                    return Binary((DbBinaryExpression)e, " = ");
                case DbExpressionKind.Case:
                    var c = (DbCaseExpression)e;
                    return "(CASE" + string.Concat(c.When.Select((w, i) => " WHEN " + Scalar(w) + " THEN " + Scalar(c.Then[i]))) + " ELSE " + Scalar(c.Else) + " END)";
                default:
                    // Only columns, constants, nulls, parameter references, IS NULL, AND, equality
                    // and CASE become SQL; other comparisons such as less-than, OR, NOT and
                    // function calls throw here, where a full provider translates them.
                    throw new NotSupportedException("SQLite stand-in: no SQL for a " + e.ExpressionKind + " value");
            }
        }

        private string Binary(DbBinaryExpression e, string op)
        {
            return "(" + Scalar(e.Left) + op + Scalar(e.Right) + ")";
        }
    }
}
