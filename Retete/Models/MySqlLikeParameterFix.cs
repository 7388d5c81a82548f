using System;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Text.RegularExpressions;

namespace Retete.Models
{
    /// <summary>
    /// Works around MySql.Data.Entity 6.9.5, which writes x.Contains(variable) / StartsWith / EndsWith
    /// as LIKE '%p__linq__0%' (the parameter's name inside a string literal). Such a literal is
    /// rewritten to CONCAT('%', @p__linq__0, '%') when the command has that parameter.
    /// Registered in &lt;entityFramework&gt;&lt;interceptors&gt; of Web.config.
    /// </summary>
    public class MySqlLikeParameterFix : IDbCommandInterceptor
    {
        static readonly Regex Literal = new Regex(@"'(%?)(p__linq__\d+)(%?)'");

        static void Fix(DbCommand command)
        {
            if (command.CommandText == null || command.CommandText.IndexOf("p__linq__", StringComparison.Ordinal) < 0)
                return;
            command.CommandText = Literal.Replace(command.CommandText, m =>
                !command.Parameters.Contains(m.Groups[2].Value) && !command.Parameters.Contains("@" + m.Groups[2].Value) ? m.Value :
                "CONCAT('" + m.Groups[1].Value + "', @" + m.Groups[2].Value + ", '" + m.Groups[3].Value + "')");
        }

        public void ReaderExecuting(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext) { Fix(command); }
        public void ReaderExecuted(DbCommand command, DbCommandInterceptionContext<DbDataReader> interceptionContext) { }
        public void ScalarExecuting(DbCommand command, DbCommandInterceptionContext<object> interceptionContext) { Fix(command); }
        public void ScalarExecuted(DbCommand command, DbCommandInterceptionContext<object> interceptionContext) { }
        public void NonQueryExecuting(DbCommand command, DbCommandInterceptionContext<int> interceptionContext) { Fix(command); }
        public void NonQueryExecuted(DbCommand command, DbCommandInterceptionContext<int> interceptionContext) { }
    }
}
