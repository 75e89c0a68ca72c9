namespace AutoMate.Constructs.v11.Constructs.CredentialsConnections
{
    /// <summary>
    /// The kind of vault a credential connection reads from.
    /// </summary>
    public enum VaultType
    {
        /// <summary>A vault reached through CyberArkConnectionConstruct</summary>
        CyberArk = 0
    }
}
