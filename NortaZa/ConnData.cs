/*
 * Runs a stored procedure against, and reads the pending customs from, the database described by
 * the source server settings read through Registrys.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections;

namespace NortaZa
{
    public class ConnData
    {
        /// <summary>
        /// Maps null to DBNull.Value so the result can serve as a SqlParameter value; any other
        /// object is returned unchanged.
        /// </summary>
        public object SqlNull(Object obj)
        {
            object objNull;

            if (obj == null)
            {
                objNull = DBNull.Value;
            }
            else
            {
                objNull = obj;
            }
            return objNull;
        }

        public void UpdateFlag(int id, int isEnable)
        {
            SqlCommand myCommand;
            SqlConnection conn;

            SqlParameter idParam;
            SqlParameter isEnableParam;


            String proName;
            Registrys registrys = null;
            ArrayList alPara;
            myCommand = null;
            string strReg;
            Conn connFactory;

            proName = null;
            connFactory = null;
            conn = null;
            registrys = new Registrys();
            myCommand = new SqlCommand();
            connFactory = new Conn();
            proName = "pUpdateFenrezaCustoms";
            alPara = new ArrayList();
            strReg = "software\\fenreza\\NRC\\";

            try
            {
                // A null ServerConn from Registrys makes getConn throw, which is caught below like
                // any other error, so the method returns without telling the caller.
                conn = connFactory.getConn(registrys.getSourceServer(strReg));
                conn.Open();

                idParam = new SqlParameter("@id", SqlDbType.Int);
                isEnableParam = new SqlParameter("@isEnable", SqlDbType.Int);

                idParam.Value = id;
                isEnableParam.Value = isEnable;

                myCommand.Parameters.Add(idParam);
                myCommand.Parameters.Add(isEnableParam);
                //设置连接
                myCommand.Connection = conn;

                //设置命令
                myCommand.CommandText = proName;

                //设置命令类型
                myCommand.CommandType = CommandType.StoredProcedure;

                // CommandTimeout is in seconds, so the procedure may run 4000 seconds before it is
                // cancelled.
                myCommand.CommandTimeout = 4000;

                // Calls the procedure with @id and @isEnable as integers and discards the affected
                // row count.
                myCommand.ExecuteNonQuery();
            }
            catch (Exception)
            { }
            finally
            {
                //关闭数据库的连
                if (conn != null && conn.State == ConnectionState.Open)
                {
                    // Closed only if it reached the Open state, so a failed Open leaves nothing to
                    // close.
                    conn.Close();
                }
                GC.Collect();
            }
        }

        /// <summary>
        /// 取得尚未启用(isEnable = 0)的定制：列 id、site
        /// </summary>
        public DataTable GetSmustoms()
        {
            SqlConnection conn = null;
            SqlCommand myCommand;
            DataTable dt = new DataTable();
            string strReg = "software\\fenreza\\NRC\\";

            try
            {
                conn = new Conn().getConn(new Registrys().getSourceServer(strReg));
                myCommand = new SqlCommand("SELECT id, site FROM FenrezaCustoms WHERE isEnable = @isEnable", conn);
                myCommand.Parameters.Add("@isEnable", SqlDbType.Int).Value = 0;
                new SqlDataAdapter(myCommand).Fill(dt);
            }
            catch (Exception)
            { }
            finally
            {
                if (conn != null && conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return dt;
        }
    }
}
