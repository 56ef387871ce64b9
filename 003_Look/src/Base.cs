/*
 * Prefixes a procedure name with "Exec ", so pro Q_A gives Exec Q_A.
 */
using System;
using System.Data.SqlClient;

namespace Look
{
    public abstract class Base
    {
        public string GetExec(String pro)
        {
            return "Exec " + pro;
        }
    }
}
