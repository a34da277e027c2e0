/*
 * Builds a DbParameter for any ADO.NET provider by having the given command create it and then
 * setting its type, name, value, size and direction.
 */
using System.Data;
using System.Data.Common;

namespace MediII.Common
{
    public static class DBHelper
    {
        /// <summary>
        /// 构建SQL参数
        /// </summary>
        public static DbParameter CreateDbParameter(
            DbCommand command, DbType dbType, string parameterName,
            int size, object value, ParameterDirection direction = ParameterDirection.Input)
        {
            // The parameter is not added to command.Parameters; the caller has to add it.
            DbParameter parameter = command.CreateParameter();
            parameter.DbType = dbType;
            parameter.ParameterName = parameterName;
            parameter.Value = value;
            parameter.Size = size;
            parameter.Direction = direction;
            return parameter;
        }
    }

}
