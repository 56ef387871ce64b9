/*
 * Extension methods that save a DataTable's pending changes to SQL Server and find rows by key or
 * grid cell value. UpdateData uses the table's name as the target table and builds insert, update
 * and delete commands from that table's schema. AddData and the DataRow overload both save through
 * UpdateData. DeleteData works apart from it: it removes rows from memory and sends its own batch
 * of parameterised DELETE statements.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using FlexCell;

/// <summary>
/// 扩展类库(自定义)
/// </summary>
public static class ExtendDataTable
{

		/// <summary>
		///  更新数据库
		/// </summary>
		/// <param name="obj">表</param>
		public static void UpdateData(this DataTable obj)
		{
			// The table name is also the target database table, so unnamed tables, "ds" and the
			// adapter's default "Table" are never saved.
			if (string.IsNullOrEmpty(obj.TableName)) return;
			if (obj.TableName == "ds") return;
			if (obj.TableName == "Table") return;
			// Quotes are doubled so the name fits inside the SQL string literal; a view of that
			// name is skipped.
			if (SQLHelp.Count(string.Format("SELECT 1 FROM sys.views WHERE object_id = object_id('{0}')", obj.TableName.Replace("'", "''"))) > 0) return;
			// Because 1=2 matches no rows, this query only gives the command builder the schema it
			// needs to generate its commands.
			var sqlstr = string.Format("select * from {0} where 1=2", obj.TableName);
			using (var conn = new System.Data.SqlClient.SqlConnection(CommonPara.ConnStr))
			{
				conn.Open();

				var da = new System.Data.SqlClient.SqlDataAdapter(sqlstr, conn);

				System.Data.SqlClient.SqlCommandBuilder cb = new System.Data.SqlClient.SqlCommandBuilder(da);
				// OverwriteChanges matches rows by primary key alone, so saved values overwrite
				// the database copy; the table needs a key column or the update and delete calls
				// below throw.
				cb.ConflictOption = System.Data.ConflictOption.OverwriteChanges;

				da.InsertCommand = cb.GetInsertCommand();
				da.UpdateCommand = cb.GetUpdateCommand();
				da.DeleteCommand = cb.GetDeleteCommand();

				try
				{
					// Every Added, Modified or Deleted row in the table is sent, not just the
					// latest; on error the message is shown and the rows keep their pending state.
					da.Update(obj);
				}
				catch (Exception ex)
				{
					MyMessageBox.Show(ex.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK);
					return;
				}
				conn.Close();
				da.Dispose();
			}
		}

		/// <summary>
		/// 新增一条数据
		/// </summary>
		/// <param name="obj">表</param>
		/// <param name="Exec"></param>
		public static void AddData(this DataTable obj, ExecDataRow Exec)
		{
			foreach (DataColumn column in obj.Columns)
			{
				// Nulls are allowed so the empty row can be added before the callback fills it.
				column.AllowDBNull = true;
			}
			DataRow dr = obj.NewRow();
			// The row is attached before Exec runs, so it is in Added state when UpdateData
			// inserts it together with any other pending changes.
			obj.Rows.Add(dr);
			Exec(dr);
			UpdateData(obj);
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="obj">数据表</param>
		/// <param name="Keys">主键</param>
		/// <param name="objs">值</param>
		public static void DeleteData(this DataTable obj, string Keys, params object[] objs)
		{
			// Keys may be split by commas or pipes, so "Id|Code" gives two key names.
			string[] Key = Keys.Trim().Split(new char[] { ',', '|' },
				StringSplitOptions.RemoveEmptyEntries);
			string doSQL = "delete  from {0} where {1} =@p{2} ;";
			StringBuilder s2 = new StringBuilder();
			var cmd = new System.Data.SqlClient.SqlCommand();

			//获取行
			List<DataColumn> dtcl = new List<DataColumn>();
			foreach (var a in Key)
			{
				dtcl.Add(obj.Columns[a]);
			}
			// The key is set so Rows.Find can work; repeated values in the key columns make this
			// assignment throw.
			obj.PrimaryKey = dtcl.ToArray();

			int i = 0;
			foreach (var b in objs)
			{
				//写SQL语句
				DataRow[] drs = Key.Length == 1 ? new[] { obj.Rows.Find(b) }
					: obj.AsEnumerable().Where(r => r.RowState != DataRowState.Deleted && Convert.ToString(r[Key[0]]) == Convert.ToString(b)).ToArray();
				// Each value gets its own statement and parameter, so values 5 and 7 give @p0 and
				// @p1 in one batch on the first key column.
				s2.AppendFormat(doSQL, obj.TableName, Key[0], i);
				cmd.Parameters.AddWithValue("@p" + i, Convert.ToString(b));
				i++;
				//删除表的行
				foreach (var dr in drs)
					if (dr != null) obj.Rows.Remove(dr);
			}

			//执行数据库删除操作
			if (s2.Length == 0) return;
			using (var conn = new System.Data.SqlClient.SqlConnection(CommonPara.ConnStr))
			{
				conn.Open();
				cmd.Connection = conn;
				cmd.CommandText = s2.ToString();
				cmd.ExecuteNonQuery();
				cmd.Dispose();
			}
		}

		/// <summary>
		///  转换成一行表的DataRow为DataTable
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static DataTable CopyToNewTable(this DataRow obj)
		{
			// Only column names and types are copied, and the new table has no name, so UpdateData
			// on it saves nothing.
			DataTable dt = new DataTable();
			foreach (DataColumn col in obj.Table.Columns)
			{
				dt.Columns.Add(new DataColumn(col.ColumnName, col.DataType));
			}
			dt.Rows.Add(obj.ItemArray);
			return dt;
		}

		/// <summary>
		/// 更新数据库
		/// </summary>
		/// <param name="obj"></param>
		public static void UpdateData(this DataRow obj)
		{
			// This saves every pending change in the owning table, not only this row.
			obj.Table.UpdateData();
		}

		/// <summary>
		/// 获得找到的第一个表中指定的行
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="key"></param>
		/// <param name="cell"></param>
		/// <returns></returns>
		public static DataRow GetFrist(this DataTable obj, string key, Cell cell)
		{
			if (obj == null || obj.Rows.Count == 0 || obj.Columns.IndexOf(key) == -1) return null;
			var coltype = obj.Columns[key].DataType.Name;
			// The match depends on the column's CLR type name. An Int32 column is compared with
			// cell.IntegerValue, and a null value counts as 0. Any other type returns null.
			switch (coltype)
			{
				case "String":
					return obj.AsEnumerable().FirstOrDefault(a => a.Field<string>(key) == cell.Text);
				case "Int":
					return obj.AsEnumerable().FirstOrDefault(a => a.Field<int?>(key).GetValueOrDefault() == cell.IntegerValue);
				case "Int32":
					return obj.AsEnumerable().FirstOrDefault(a => a.Field<int?>(key).GetValueOrDefault() == cell.IntegerValue);
				case "Int16":
					return obj.AsEnumerable().FirstOrDefault(a => a.Field<Int16?>(key).GetValueOrDefault() == cell.IntegerValue);
				case "Decimal":
					return obj.AsEnumerable().FirstOrDefault(a => a.Field<decimal?>(key).GetValueOrDefault() == cell.DoubleValue.CDecimal());
				default:
					return null;
			}
		}

		public static int IndexOf(this FlexCol[] obj, string key)
		{
			for (int i = 0; i < obj.Length; i++)
			{
				//不区分大小写
				if (obj[i].Field.ToUpper() == key.ToUpper())
					return i; //返回列的序号

			}
			return -1; //查询未成功
		}
}
