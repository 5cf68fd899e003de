/// <summary>
/// Three authentication modes numbered from zero: Auth, AuthOnce and AuthOnceWss.
/// </summary>
public enum AuthModeOption
{
    Auth = 0,
    
    AuthOnce,
    
    AuthOnceWss
}
