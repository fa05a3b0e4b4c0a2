// Stand-in for ADODB, the COM data access library (Connection, Recordset, Command), with only
// the members that BriraVo calls. It hands on to System.Data.Odbc: the connection string is an
// ODBC one, a recordset is a static cursor that reads all rows at Open, and a null field has
// ActualSize 0.
using System;
using System.Collections.Generic;
using System.Data.Odbc;

namespace ADODB
{
    public enum CursorTypeEnum { adOpenForwardOnly = 0, adOpenKeyset = 1, adOpenDynamic = 2, adOpenStatic = 3 }

    public enum LockTypeEnum { adLockReadOnly = 1, adLockPessimistic = 2, adLockOptimistic = 3 }

    public enum DataTypeEnum { adInteger = 3, adVarWChar = 202 }

    public enum ParameterDirectionEnum { adParamInput = 1 }

    public class Connection
    {
        internal OdbcConnection Odbc;
        internal OdbcTransaction Transaction;

        /// <summary>
        /// UserID, Password and Options are ignored here, unlike ADODB, which logs in with them;
        /// any credentials must be in the ODBC connection string.
        /// </summary>
        public void Open(string ConnectionString, string UserID, string Password, int Options)
        {
            Odbc = new OdbcConnection(ConnectionString);
            Odbc.Open();
        }

        public int BeginTrans()
        {
            Transaction = Odbc.BeginTransaction();
            return 1;
        }

        public void CommitTrans()
        {
            Transaction.Commit();
            Transaction = null;
        }

        public void Close()
        {
            Odbc.Close();
            Transaction = null;
        }

        internal OdbcCommand NewCommand(string sql)
        {
            return new OdbcCommand(sql, Odbc, Transaction);
        }
    }

    public class ConnectionClass : Connection { }

    public class Field
    {
        private readonly object value;

        internal Field(object value)
        {
            this.value = value;
        }

        public object Value { get { return value; } }

        public int ActualSize
        {
            get { return value == null || value is DBNull ? 0 : Convert.ToString(value).Length; }
        }
    }

    public class Fields
    {
        private readonly Recordset rs;

        internal Fields(Recordset rs)
        {
            this.rs = rs;
        }

        public Field this[object Index]
        {
            get
            {
                int i = Index is string ? rs.Names.FindIndex(n => string.Equals(n, (string)Index, StringComparison.OrdinalIgnoreCase)) : Convert.ToInt32(Index);
                if (i < 0) throw new IndexOutOfRangeException("Item cannot be found: " + Index);
                return new Field(rs.Rows[rs.Position][i]);
            }
        }
    }

    public class Recordset
    {
        internal List<string> Names = new List<string>();
        internal List<object[]> Rows = new List<object[]>();
        internal int Position;

        /// <summary>
        /// CursorType, LockType and Options are ignored here, whereas ADODB opens the cursor and
        /// locks that were asked for.
        /// </summary>
        public void Open(object Source, object ActiveConnection, CursorTypeEnum CursorType, LockTypeEnum LockType, int Options)
        {
            Names.Clear();
            Rows.Clear();
            Position = 0;
            using (OdbcCommand cmd = ((Connection)ActiveConnection).NewCommand((string)Source))
            using (OdbcDataReader reader = cmd.ExecuteReader())
            {
                Fill(reader);
            }
        }

        internal void Fill(OdbcDataReader reader)
        {
            for (int i = 0; i < reader.FieldCount; i++) Names.Add(reader.GetName(i));
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                Rows.Add(row);
            }
        }

        public bool EOF { get { return Position >= Rows.Count; } }

        public int RecordCount { get { return Rows.Count; } }

        public Fields Fields { get { return new Fields(this); } }

        public void MoveNext()
        {
            Position++;
        }

        /// <summary>
        /// This does nothing here, whereas ADODB's Close releases the recordset; here its rows stay
        /// readable.
        /// </summary>
        public void Close() { }
    }

    public class RecordsetClass : Recordset { }

    public class Parameter
    {
        internal object Value;
    }

    public class Parameters
    {
        internal List<Parameter> Items = new List<Parameter>();

        public void Append(object Object)
        {
            Items.Add((Parameter)Object);
        }
    }

    public class Command
    {
        public Connection ActiveConnection { get; set; }

        public string CommandText { get; set; }

        public Parameters Parameters { get; } = new Parameters();

        /// <summary>
        /// Only Value is kept; ADODB also uses Name, Type, Direction and Size, while here
        /// parameters bind by position in the order they were appended.
        /// </summary>
        public Parameter CreateParameter(string Name, DataTypeEnum Type, ParameterDirectionEnum Direction, int Size, object Value)
        {
            return new Parameter { Value = Value };
        }

        /// <summary>
        /// Runs the command with its parameters; the rows it gives, if any, come back as a
        /// recordset.
        /// </summary>
        public Recordset Execute(out object RecordsAffected, ref object Parameters, int Options)
        {
            Recordset rs = new Recordset();
            using (OdbcCommand cmd = ActiveConnection.NewCommand(CommandText))
            {
                foreach (Parameter p in this.Parameters.Items) cmd.Parameters.AddWithValue("", p.Value ?? DBNull.Value);
                using (OdbcDataReader reader = cmd.ExecuteReader())
                {
                    rs.Fill(reader);
                    RecordsAffected = reader.RecordsAffected;
                }
            }
            return rs;
        }
    }

    public class CommandClass : Command { }
}
