/// <summary>
/// One shared holder for the signed-in account's username and email.
/// </summary>
public class PlayFabIntegration
{
    public static readonly PlayFabIntegration PlayFabIntegrationInstance = new PlayFabIntegration();

    public string Username { get; set; }

    public string Email { get; set; }
}
