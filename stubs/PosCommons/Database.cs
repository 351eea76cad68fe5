// 替身：PosCommons 的数据库访问（DataBase、DbBLL）。经 System.Data.SqlClient 连接主程序配置中
// 名为 PosDB 的连接串所指的 SQL Server（本机为 stubs/SqlServer 的替身服务）。
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using PosCommons.Model;

namespace PosCommons.Database
{
    public class DataBase
    {
        private SqlConnection connection;

        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["PosDB"].ConnectionString; }
        }

        public SqlConnection GetSqlConnection()
        {
            connection = new SqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        public void Close()
        {
            if (connection != null)
            {
                connection.Close();
                connection = null;
            }
        }

        public int updateData(string sql, SqlParameter[] parameters, SqlConnection conn, SqlTransaction tran)
        {
            using (SqlCommand cmd = new SqlCommand(sql, conn, tran))
            {
                if (parameters != null) cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }

        public int update(string sql)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                return updateData(sql, null, conn, null);
            }
        }

        public object ExecuteScalar(string sql, SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                if (parameters != null) cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteScalar();
            }
        }

        public DataTable GetDataTable(string sql, SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                if (parameters != null) cmd.Parameters.AddRange(parameters);
                DataTable table = new DataTable();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }

        public DataRow GetDataRow(string sql)
        {
            DataTable table = GetDataTable(sql, null);
            return table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        public List<Dictionary<string, object>> getDictionaryList(string sql)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            foreach (DataRow row in GetDataTable(sql, null).Rows)
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                foreach (DataColumn column in row.Table.Columns)
                {
                    dic[column.ColumnName] = row[column];
                }
                list.Add(dic);
            }
            return list;
        }

        public List<T> GetDataSql<T>(string sql, SqlParameter[] parameters) where T : new()
        {
            return toModelList<T>(GetDataTable(sql, parameters));
        }

        public List<T> getModelList<T>(string sql) where T : new()
        {
            return toModelList<T>(GetDataTable(sql, null));
        }

        /// <summary>按列名给模型的同名属性赋值</summary>
        private static List<T> toModelList<T>(DataTable table) where T : new()
        {
            List<T> list = new List<T>();
            foreach (DataRow row in table.Rows)
            {
                T model = new T();
                foreach (DataColumn column in table.Columns)
                {
                    PropertyInfo pi = typeof(T).GetProperty(column.ColumnName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (pi == null || !pi.CanWrite || row[column] == DBNull.Value) continue;
                    Type type = Nullable.GetUnderlyingType(pi.PropertyType) ?? pi.PropertyType;
                    pi.SetValue(model, type == typeof(string) ? row[column].ToString() : Convert.ChangeType(row[column], type));
                }
                list.Add(model);
            }
            return list;
        }
    }
}

namespace PosCommons.Database.BLL
{
    using PosCommons.Database;

    public static class DbBLL
    {
        /// <summary>保存下载数据日志</summary>
        public static ReturnBaseModel insertDownloadLog(List<DownloadLog> downloadLogList)
        {
            ReturnBaseModel result = new ReturnBaseModel();
            DataBase db = new DataBase();
            SqlConnection conn = db.GetSqlConnection();
            try
            {
                foreach (DownloadLog item in downloadLogList)
                {
                    db.updateData("INSERT INTO DOWNLOAD_LOG (PRODUCT_STORE_ID, STATUS, CREATED_STAMP) VALUES (@PRODUCT_STORE_ID, @STATUS, @CREATED_STAMP)",
                        new SqlParameter[] {
                            new SqlParameter("@PRODUCT_STORE_ID", (object)item.PRODUCT_STORE_ID ?? DBNull.Value),
                            new SqlParameter("@STATUS", (object)item.STATUS ?? DBNull.Value),
                            new SqlParameter("@CREATED_STAMP", item.CREATED_STAMP) }, conn, null);
                }
                result.flag = "S";
            }
            catch (Exception ex)
            {
                result.flag = "E";
                result.msg = "保存下载日志失败：" + ex.Message;
            }
            finally
            {
                db.Close();
            }
            return result;
        }

        /// <summary>读取门店最近一次日结日期</summary>
        public static ReturnBaseModel getPostingData(string productStoreId, ref DateTime endDate)
        {
            ReturnBaseModel result = new ReturnBaseModel();
            try
            {
                object value = new DataBase().ExecuteScalar("SELECT MAX(POSTING_DATE) FROM DAILY_POSTING WHERE PRODUCT_STORE_ID = @PRODUCT_STORE_ID",
                    new SqlParameter[] { new SqlParameter("@PRODUCT_STORE_ID", (object)productStoreId ?? DBNull.Value) });
                if (value == null || value == DBNull.Value)
                {
                    result.flag = "E";
                    result.msg = "未找到门店日结记录！";
                    return result;
                }
                endDate = Convert.ToDateTime(value);
                result.flag = "S";
            }
            catch (Exception ex)
            {
                result.flag = "E";
                result.msg = "获取日结记录失败：" + ex.Message;
            }
            return result;
        }
    }
}
