using System.Data;
using System.Data.SqlClient;
using MySql.Data.MySqlClient;

namespace Talravan.DBUtility
{
 public class MySqlHelper : BaseHelper
 {
  #region 实例
  private static BaseHelper _MySqlHelper = null;
  /// <summary>
  /// 静态方法 ,返回 MySqlHelper 类实例 对象
  /// </summary>
  public static BaseHelper Helper
  {
   get
   {
    // Lazy creation has no lock, so two threads reading Helper at the same time on first use can
    // each build an instance; one is kept and the other is used once and dropped.
    if (_MySqlHelper == null)
    {
     _MySqlHelper = new MySqlHelper();
    }
    return _MySqlHelper;
   }
  }
  #endregion

  #region 数据库对象
  /// <summary>
  /// 获取数据库连接对象
  /// </summary>
  /// <returns>数据库连接对象</returns>
  public override IDbConnection GetConnection()
  {
   // Each call returns a new, unopened connection; the caller opens and disposes it.
   return new MySqlConnection(this.ConnectionString);
  }
  /// <summary>
  /// 获取数据库命令对象
  /// </summary>
  /// <returns>数据库命令对象</returns>
  public override IDbCommand GetCommand()
  {
   return new MySqlCommand();
  }
  /// <summary>
  /// 获取数据库适配器对象
  /// </summary>
  /// <returns>数据库适配器对象</returns>
  public override IDbDataAdapter GetDataAdapter()
  {
   return new MySqlDataAdapter();
  }
  /// <summary>
  /// 获取数据库路径参数
  /// </summary>
  /// <returns>数据库路径参数对象</returns>
  public override IDbDataParameter GetParameter()
  {
   return new MySqlParameter();
  }
  /// <summary>
  /// 获取数据库路径参数
  /// </summary>
  /// <param name="parameterName">路径参数的名字</param>
  /// <param name="value">数据</param>
  /// <returns>数据库路径参数</returns>
  public override IDbDataParameter GetParameter(string parameterName, object value)
  {
   // MySqlParameter maps the parameter type from the runtime type of value.
   return new MySqlParameter(parameterName, value);
  }
  #endregion
 }
}
