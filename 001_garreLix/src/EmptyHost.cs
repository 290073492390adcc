/// <summary>
/// Holds no state; tests the connection settings that the database setup form is given.
/// </summary>
public sealed class EmptyHost
{
    public EmptyHost()
    {
    }
    /// <summary>
    /// Tries the database settings given in the setup form: true when a connection opens.
    /// </summary>
    public static bool TestConnection(string server, string userName, string database, string password)
    {
        System.Data.OleDb.OleDbConnection con = new System.Data.OleDb.OleDbConnection();
        try
        {
            con.ConnectionString = "SERVER = " + server + "; DATABASE = " + database + "; UID = " + userName + "; PWD = " + password + "; Connect Timeout=5";
            con.Open();
            return true;
        }
        catch (System.Data.OleDb.OleDbException)
        {
            return false;
        }
        catch (System.ArgumentException)
        {
            return false;
        }
        finally
        {
            con.Close();
        }
    }
}
