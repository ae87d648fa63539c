/// <summary>
/// The result of an account request, as the device reports it.
/// </summary>
public class RegisterResult
{
    public int msgCode;
    public string message;
    public string aid;

    public bool IsSuccessful()
    {
        return msgCode == 1;
    }
}
