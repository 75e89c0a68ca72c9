/*
 * Encrypts or decrypts, in place, the sensitive string fields of server properties, agent
 * properties, their nested email-server configuration and email triggers, with the direction
 * chosen by the isDecrypt flag. Each public method skips a null object and any null or empty
 * field, then hands the nested ConfigurationConstruct to a protected helper, so one call covers
 * the whole object. The ForRuntime pair uses a StringManager instance with a named key per field
 * and leaves a field unchanged when that call reports failure. Fields are overwritten rather than
 * copied, so each call transforms whatever they hold at that moment, and encrypt and decrypt calls
 * must be paired.
 */
using AutoMate.Utilities.v11;

namespace AutoMate.Constructs.v11
{
    /// <summary>
    /// A stateless set of static helpers; every method mutates the object it is given and returns
    /// nothing.
    /// </summary>
    public class TransportHelper
    {
        #region Methods (6) 

        /// <summary>
        /// This method secure the constext wether its an encryption scenario or decryption.
        /// </summary>
        /// <param name="construct"></param>
        /// <param name="isDecrypt"></param>
        public static void SecureServerPropertiesContruct(ServerPropertiesConstruct construct, bool isDecrypt = false)
        {
            // A null construct is a no-op, so callers can pass a missing object without checking.
            if (construct != null)
            {
                // Both branches visit the same fields in the same order, so decrypting restores
                // exactly what encrypting changed.
                if (isDecrypt)
                {
                    // Null or empty strings are skipped because there is nothing to transform, and
                    // the method is not called with null.
                    if (!string.IsNullOrEmpty(construct.ConnectionString))
                        construct.ConnectionString = StringManager.DecryptWithMostAdvanced(construct.ConnectionString);
                    // A null constants list is skipped; an empty one just runs the loop zero
                    // times.
                    if (construct.SqlConnectionConstants != null)
                    {
                        // Each constant is changed in place through its ClearTextValue, so the
                        // list and its items stay the same objects.
                        foreach (ConstantConstruct sqlCons in construct.SqlConnectionConstants)
                        {
                            if (!string.IsNullOrEmpty(sqlCons.ClearTextValue))
                                sqlCons.ClearTextValue = StringManager.DecryptWithMostAdvanced(sqlCons.ClearTextValue);
                        }
                    }
                }
                else
                {
                    // Unlike the email-server fields, these values are encrypted without first
                    // asking whether they are already encrypted, so encrypting this construct
                    // twice passes transformed values back into EncryptWithMostAdvanced.
                    if (!string.IsNullOrEmpty(construct.ConnectionString))
                        construct.ConnectionString = StringManager.EncryptWithMostAdvanced(construct.ConnectionString);
                    // Same null and empty handling as in the decrypt branch, applied in the
                    // opposite direction.
                    if (construct.SqlConnectionConstants != null)
                    {
                        foreach (ConstantConstruct sqlCons in construct.SqlConnectionConstants)
                        {
                            if (!string.IsNullOrEmpty(sqlCons.ClearTextValue))
                                sqlCons.ClearTextValue = StringManager.EncryptWithMostAdvanced(sqlCons.ClearTextValue);
                        }
                    }
                }


                

                // The nested configuration runs last and in the same direction; a null
                // configuration is skipped by the helper.
                SecureConfigurationConstruct(construct.ConfigurationConstruct, isDecrypt);

            }
        }

        /// <summary>
        /// This method secure the constext wether its an encryption scenario or decryption.
        /// </summary>
        /// <param name="construct"></param>
        /// <param name="isDecrypt"></param>
        public static void SecureAgentPropertiesContruct(AgentPropertiesConstruct construct, bool isDecrypt = false)
        {
            // A null construct is a no-op.
            if (construct != null)
            {
                // The two branches cover the same six text fields plus the SQL constants, so a
                // round trip leaves every non-empty field as it started.
                if (isDecrypt)
                {
                    // The run-as domain, password and user name are all transformed, not just the
                    // password.
                    if (!string.IsNullOrEmpty(construct.DefaultRunAsDomain))
                        construct.DefaultRunAsDomain = StringManager.DecryptWithMostAdvanced(construct.DefaultRunAsDomain);
                    if (!string.IsNullOrEmpty(construct.DefaultRunAsPassword))
                        construct.DefaultRunAsPassword = StringManager.DecryptWithMostAdvanced(construct.DefaultRunAsPassword);
                    if (!string.IsNullOrEmpty(construct.DefaultRunAsUserName))
                        construct.DefaultRunAsUserName = StringManager.DecryptWithMostAdvanced(construct.DefaultRunAsUserName);
                    // The proxy host, password and user ID are transformed as a group, like the
                    // run-as fields.
                    if (!string.IsNullOrEmpty(construct.ProxyHost))
                        construct.ProxyHost = StringManager.DecryptWithMostAdvanced(construct.ProxyHost);
                    if (!string.IsNullOrEmpty(construct.ProxyPassword))
                        construct.ProxyPassword = StringManager.DecryptWithMostAdvanced(construct.ProxyPassword);
                    if (!string.IsNullOrEmpty(construct.ProxyUserID))
                        construct.ProxyUserID = StringManager.DecryptWithMostAdvanced(construct.ProxyUserID);
                    // The constants loop matches the one in the server properties method: null
                    // list skipped, empty values left as they are.
                    if (construct.SqlConnectionConstants != null)
                    {
                        foreach (ConstantConstruct sqlCons in construct.SqlConnectionConstants)
                        {
                            if (!string.IsNullOrEmpty(sqlCons.ClearTextValue))
                                sqlCons.ClearTextValue = StringManager.DecryptWithMostAdvanced(sqlCons.ClearTextValue);
                        }
                    }
                }
                else
                {
                    // As in the server method, no already-encrypted check is made here, so encrypt
                    // must run only on plain values.
                    if (!string.IsNullOrEmpty(construct.DefaultRunAsDomain))
                        construct.DefaultRunAsDomain = StringManager.EncryptWithMostAdvanced(construct.DefaultRunAsDomain);
                    if (!string.IsNullOrEmpty(construct.DefaultRunAsPassword))
                        construct.DefaultRunAsPassword = StringManager.EncryptWithMostAdvanced(construct.DefaultRunAsPassword);
                    if (!string.IsNullOrEmpty(construct.DefaultRunAsUserName))
                        construct.DefaultRunAsUserName = StringManager.EncryptWithMostAdvanced(construct.DefaultRunAsUserName);
                    if (!string.IsNullOrEmpty(construct.ProxyHost))
                        construct.ProxyHost = StringManager.EncryptWithMostAdvanced(construct.ProxyHost);
                    if (!string.IsNullOrEmpty(construct.ProxyPassword))
                        construct.ProxyPassword = StringManager.EncryptWithMostAdvanced(construct.ProxyPassword);
                    if (!string.IsNullOrEmpty(construct.ProxyUserID))
                        construct.ProxyUserID = StringManager.EncryptWithMostAdvanced(construct.ProxyUserID);
                    // Constants are encrypted item by item in place, skipping empty values.
                    if (construct.SqlConnectionConstants != null)
                    {
                        foreach (ConstantConstruct sqlCons in construct.SqlConnectionConstants)
                        {
                            if (!string.IsNullOrEmpty(sqlCons.ClearTextValue))
                                sqlCons.ClearTextValue = StringManager.EncryptWithMostAdvanced(sqlCons.ClearTextValue);
                        }
                    }
                }

                // The configuration's email settings follow in the same direction, after the
                // agent's own fields.
                SecureConfigurationConstruct(construct.ConfigurationConstruct, isDecrypt);
            }
        }
        
        /// <summary>
        /// This method secure the constext wether its an encryption scenario or decryption.
        /// </summary>
        /// <param name="construct"></param>
        /// <param name="isDecrypt"></param>
        protected static void SecureConfigurationConstruct(ConfigurationConstruct construct, bool isDecrypt = false)
        {
            // A null configuration or a null email server leaves the call with nothing to do.
            if (construct != null)
            {
                if(construct.EmailServer != null)
                {
                    // Decrypting calls DecryptWithMostAdvanced on every non-empty field with no
                    // format check, so it expects values that were encrypted before.
                    if(isDecrypt)
                    {
                        // The six email fields are password, passphrase, proxy password, client
                        // ID, client secret and tenant ID, handled one by one.
                        if(!string.IsNullOrEmpty(construct.EmailServer.Password))
                            construct.EmailServer.Password = StringManager.DecryptWithMostAdvanced(construct.EmailServer.Password);
                        if(!string.IsNullOrEmpty(construct.EmailServer.Passphrase))
                            construct.EmailServer.Passphrase = StringManager.DecryptWithMostAdvanced(construct.EmailServer.Passphrase);
                        if(!string.IsNullOrEmpty(construct.EmailServer.ProxyPassword))
                            construct.EmailServer.ProxyPassword = StringManager.DecryptWithMostAdvanced(construct.EmailServer.ProxyPassword);
                        if (!string.IsNullOrEmpty(construct.EmailServer.ClientID))
                            construct.EmailServer.ClientID = StringManager.DecryptWithMostAdvanced(construct.EmailServer.ClientID);
                        if (!string.IsNullOrEmpty(construct.EmailServer.ClientSecret))
                            construct.EmailServer.ClientSecret = StringManager.DecryptWithMostAdvanced(construct.EmailServer.ClientSecret);
                        if (!string.IsNullOrEmpty(construct.EmailServer.TenantID))
                            construct.EmailServer.TenantID = StringManager.DecryptWithMostAdvanced(construct.EmailServer.TenantID);
                    }
                    else
                    {
                        // Encryption first asks IsStringEncryptedWithMostAdvanced, so a field that
                        // already passes that check is left alone; running the encrypt branch
                        // twice changes a field only once.
                        if(!string.IsNullOrEmpty(construct.EmailServer.Password))
                            if(!StringManager.IsStringEncryptedWithMostAdvanced(construct.EmailServer.Password))
                                construct.EmailServer.Password = StringManager.EncryptWithMostAdvanced(construct.EmailServer.Password);
                        // The same two-step guard, non-empty and not yet encrypted, repeats for
                        // each remaining field.
                        if (!string.IsNullOrEmpty(construct.EmailServer.Passphrase))
                            if (!StringManager.IsStringEncryptedWithMostAdvanced(construct.EmailServer.Passphrase))
                                construct.EmailServer.Passphrase = StringManager.EncryptWithMostAdvanced(construct.EmailServer.Passphrase);
                        if (!string.IsNullOrEmpty(construct.EmailServer.ProxyPassword))
                            if (!StringManager.IsStringEncryptedWithMostAdvanced(construct.EmailServer.ProxyPassword))
                                construct.EmailServer.ProxyPassword = StringManager.EncryptWithMostAdvanced(construct.EmailServer.ProxyPassword);
                        if (!string.IsNullOrEmpty(construct.EmailServer.ClientID))
                            if (!StringManager.IsStringEncryptedWithMostAdvanced(construct.EmailServer.ClientID))
                                construct.EmailServer.ClientID = StringManager.EncryptWithMostAdvanced(construct.EmailServer.ClientID);
                        if (!string.IsNullOrEmpty(construct.EmailServer.ClientSecret))
                            if (!StringManager.IsStringEncryptedWithMostAdvanced(construct.EmailServer.ClientSecret))
                                construct.EmailServer.ClientSecret = StringManager.EncryptWithMostAdvanced(construct.EmailServer.ClientSecret);
                        // Tenant ID comes last here, while the ForRuntime helper handles it before
                        // the client ID and secret; the order has no effect because each field is
                        // independent.
                        if (!string.IsNullOrEmpty(construct.EmailServer.TenantID))
                            if (!StringManager.IsStringEncryptedWithMostAdvanced(construct.EmailServer.TenantID))
                                construct.EmailServer.TenantID = StringManager.EncryptWithMostAdvanced(construct.EmailServer.TenantID);
                    }
                }
            }
        }

        /// <summary>
        /// This method secure the constext wether its an encryption scenario or decryption.
        /// Note: This method will not set an encrypt string.  Its used for the agent to keep sensitive content in memory during operations.
        /// </summary>
        /// <param name="construct"></param>
        /// <param name="isDecrypt"></param>
        public static void SecureAgentPropertiesContructForRuntime(AgentPropertiesConstruct construct, bool isDecrypt = false)
        {
            // A null construct is a no-op, and the nested configuration is skipped the same way
            // inside the helper.
            if (construct != null)
            {
                // Here the configuration runs first, before the agent's own field, the reverse of
                // the non-runtime agent method.
                SecureConfigurationConstructForRuntime(construct.ConfigurationConstruct, isDecrypt);

                // One output buffer is reused; a successful call overwrites it and its value is
                // copied into the field at once.
                string strDecryptedString = string.Empty;
                // A new StringManager is created for each call, so no state is shared between
                // calls.
                StringManager sm = new StringManager();
                if (isDecrypt)
                {
                    
                    // Only the proxy password is handled at this level; the run-as fields and the
                    // SQL constants are left as they are.
                    if (!string.IsNullOrEmpty(construct.ProxyPassword))
                        if (sm.DecryptAutoMateString(construct.ProxyPassword, StringManager.uniqueObjectID.SoftwareSASGeneration.ToString(), false, ref strDecryptedString))
                            construct.ProxyPassword = strDecryptedString;
                }
                else
                {
                    // Encrypting uses the same key name as decrypting, SoftwareSASGeneration, so
                    // the two directions match; on a false result the field keeps its old value.
                    if (!string.IsNullOrEmpty(construct.ProxyPassword))
                        if (sm.EncryptAutoMateString(construct.ProxyPassword, StringManager.uniqueObjectID.SoftwareSASGeneration.ToString(), ref strDecryptedString))
                            construct.ProxyPassword = strDecryptedString;
                }
            }
        }

        /// <summary>
        /// This method secure the constext wether its an encryption scenario or decryption.
        /// Note: This method will not set an encrypt string.  Its used for the agent to keep sensitive content in memory during operations.
        /// </summary>
        /// <param name="construct"></param>
        /// <param name="isDecrypt"></param>
        protected static void SecureConfigurationConstructForRuntime(ConfigurationConstruct construct, bool isDecrypt = false)
        {
            // A null configuration or a null email server leaves the call with nothing to do.
            if (construct != null)
            {
                if (construct.EmailServer != null)
                {
                    // One buffer serves every field below; each field is assigned only when its
                    // own call returns true, so a failure never copies a stale value from an
                    // earlier field.
                    string strDecryptedString = string.Empty;
                    StringManager sm = new StringManager();
                    // In each branch every field passes the same enum member as its key name in
                    // both directions; changing one side alone breaks the round trip for that
                    // field.
                    if (isDecrypt)
                    {
                        // The password, tenant ID, client ID and client secret use PoliciesSystem
                        // as their key name.
                        if (!string.IsNullOrEmpty(construct.EmailServer.Password))
                            if (sm.DecryptAutoMateString(construct.EmailServer.Password, StringManager.uniqueObjectID.PoliciesSystem.ToString(), false, ref strDecryptedString))
                                construct.EmailServer.Password = strDecryptedString;
                        // The passphrase uses TaskServicePreferences as its key name instead of
                        // PoliciesSystem.
                        if (!string.IsNullOrEmpty(construct.EmailServer.Passphrase))
                            if (sm.DecryptAutoMateString(construct.EmailServer.Passphrase, StringManager.uniqueObjectID.TaskServicePreferences.ToString(), false, ref strDecryptedString))
                                construct.EmailServer.Passphrase = strDecryptedString;
                        // The proxy password uses SoftwareSASGeneration, the same key name as the
                        // agent's own proxy password.
                        if (!string.IsNullOrEmpty(construct.EmailServer.ProxyPassword))
                            if (sm.DecryptAutoMateString(construct.EmailServer.ProxyPassword, StringManager.uniqueObjectID.SoftwareSASGeneration.ToString(), false, ref strDecryptedString))
                                construct.EmailServer.ProxyPassword = strDecryptedString;
                        if (!string.IsNullOrEmpty(construct.EmailServer.TenantID))
                            if (sm.DecryptAutoMateString(construct.EmailServer.TenantID, StringManager.uniqueObjectID.PoliciesSystem.ToString(), false, ref strDecryptedString))
                                construct.EmailServer.TenantID = strDecryptedString;
                        if (!string.IsNullOrEmpty(construct.EmailServer.ClientID))
                            if (sm.DecryptAutoMateString(construct.EmailServer.ClientID, StringManager.uniqueObjectID.PoliciesSystem.ToString(), false, ref strDecryptedString))
                                construct.EmailServer.ClientID = strDecryptedString;
                        if (!string.IsNullOrEmpty(construct.EmailServer.ClientSecret))
                            if (sm.DecryptAutoMateString(construct.EmailServer.ClientSecret, StringManager.uniqueObjectID.PoliciesSystem.ToString(), false, ref strDecryptedString))
                                construct.EmailServer.ClientSecret = strDecryptedString;
                    }
                    else
                    {
                        // The encrypt branch has no already-encrypted check, unlike the
                        // non-runtime helper, so it must run only on plain values.
                        if (!string.IsNullOrEmpty(construct.EmailServer.Password))
                            if (sm.EncryptAutoMateString(construct.EmailServer.Password, StringManager.uniqueObjectID.PoliciesSystem.ToString(), ref strDecryptedString))
                                construct.EmailServer.Password = strDecryptedString;
                        // The passphrase is encrypted with TaskServicePreferences, matching its
                        // decrypt call.
                        if (!string.IsNullOrEmpty(construct.EmailServer.Passphrase))
                            if (sm.EncryptAutoMateString(construct.EmailServer.Passphrase, StringManager.uniqueObjectID.TaskServicePreferences.ToString(), ref strDecryptedString))
                                construct.EmailServer.Passphrase = strDecryptedString;
                        if (!string.IsNullOrEmpty(construct.EmailServer.ProxyPassword))
                            if (sm.EncryptAutoMateString(construct.EmailServer.ProxyPassword, StringManager.uniqueObjectID.SoftwareSASGeneration.ToString(), ref strDecryptedString))
                                construct.EmailServer.ProxyPassword = strDecryptedString;
                        // The tenant ID, client ID and client secret share PoliciesSystem with the
                        // password.
                        if (!string.IsNullOrEmpty(construct.EmailServer.TenantID))
                            if (sm.EncryptAutoMateString(construct.EmailServer.TenantID, StringManager.uniqueObjectID.PoliciesSystem.ToString(), ref strDecryptedString))
                                construct.EmailServer.TenantID = strDecryptedString;
                        if (!string.IsNullOrEmpty(construct.EmailServer.ClientID))
                            if (sm.EncryptAutoMateString(construct.EmailServer.ClientID, StringManager.uniqueObjectID.PoliciesSystem.ToString(), ref strDecryptedString))
                                construct.EmailServer.ClientID = strDecryptedString;
                        // The client secret is the last field; when its call fails it keeps its
                        // plain value.
                        if (!string.IsNullOrEmpty(construct.EmailServer.ClientSecret))
                            if (sm.EncryptAutoMateString(construct.EmailServer.ClientSecret, StringManager.uniqueObjectID.PoliciesSystem.ToString(), ref strDecryptedString))
                                construct.EmailServer.ClientSecret = strDecryptedString;
                    }
                }
            }
        }
        
        /// <summary>
        /// Secure the email trigger constrcuts based on the decryption parameter.
        /// </summary>
        /// <param name="trigger"></param>
        /// <param name="isDecrypt"></param>
        public static void SecureEmailTrigger(EmailTriggerConstruct trigger, bool isDecrypt = false)
        {
            // A null trigger is a no-op.
            if (trigger != null)
            {
                // The two branches cover the same ten fields, so decrypting restores what
                // encrypting changed.
                if (isDecrypt)
                {
                    // Not only secrets but also the user name, email address and proxy server are
                    // transformed, so all ten stay unreadable until decrypted.
                    if (!string.IsNullOrEmpty(trigger.UserName))
                        trigger.UserName = StringManager.DecryptWithMostAdvanced(trigger.UserName);
                    if (!string.IsNullOrEmpty(trigger.Password))
                        trigger.Password = StringManager.DecryptWithMostAdvanced(trigger.Password);
                    if (!string.IsNullOrEmpty(trigger.EmailAddress))
                        trigger.EmailAddress = StringManager.DecryptWithMostAdvanced(trigger.EmailAddress);
                    if (!string.IsNullOrEmpty(trigger.ProxyPassword))
                        trigger.ProxyPassword = StringManager.DecryptWithMostAdvanced(trigger.ProxyPassword);
                    if (!string.IsNullOrEmpty(trigger.ProxyUserName))
                        trigger.ProxyUserName = StringManager.DecryptWithMostAdvanced(trigger.ProxyUserName);
                    if (!string.IsNullOrEmpty(trigger.ProxyServer))
                        trigger.ProxyServer = StringManager.DecryptWithMostAdvanced(trigger.ProxyServer);
                    if (!string.IsNullOrEmpty(trigger.Passphrase))
                        trigger.Passphrase = StringManager.DecryptWithMostAdvanced(trigger.Passphrase);
                    // The tenant, client ID and client secret follow the same null and empty skip
                    // as the other fields.
                    if (!string.IsNullOrEmpty(trigger.TenantId))
                        trigger.TenantId = StringManager.DecryptWithMostAdvanced(trigger.TenantId);
                    if (!string.IsNullOrEmpty(trigger.ClientId))
                        trigger.ClientId = StringManager.DecryptWithMostAdvanced(trigger.ClientId);
                    if (!string.IsNullOrEmpty(trigger.ClientSecret))
                        trigger.ClientSecret = StringManager.DecryptWithMostAdvanced(trigger.ClientSecret);
                }
                else
                {
                    // No already-encrypted check is made, so encrypting a trigger twice passes
                    // transformed values back into EncryptWithMostAdvanced.
                    if (!string.IsNullOrEmpty(trigger.UserName))
                        trigger.UserName = StringManager.EncryptWithMostAdvanced(trigger.UserName);
                    if (!string.IsNullOrEmpty(trigger.Password))
                        trigger.Password = StringManager.EncryptWithMostAdvanced(trigger.Password);
                    if (!string.IsNullOrEmpty(trigger.EmailAddress))
                        trigger.EmailAddress = StringManager.EncryptWithMostAdvanced(trigger.EmailAddress);
                    if (!string.IsNullOrEmpty(trigger.ProxyPassword))
                        trigger.ProxyPassword = StringManager.EncryptWithMostAdvanced(trigger.ProxyPassword);
                    if (!string.IsNullOrEmpty(trigger.ProxyUserName))
                        trigger.ProxyUserName = StringManager.EncryptWithMostAdvanced(trigger.ProxyUserName);
                    if (!string.IsNullOrEmpty(trigger.ProxyServer))
                        trigger.ProxyServer = StringManager.EncryptWithMostAdvanced(trigger.ProxyServer);
                    if (!string.IsNullOrEmpty(trigger.Passphrase))
                        trigger.Passphrase = StringManager.EncryptWithMostAdvanced(trigger.Passphrase);
                    if (!string.IsNullOrEmpty(trigger.TenantId))
                        trigger.TenantId = StringManager.EncryptWithMostAdvanced(trigger.TenantId);
                    if (!string.IsNullOrEmpty(trigger.ClientId))
                        trigger.ClientId = StringManager.EncryptWithMostAdvanced(trigger.ClientId);
                    // The client secret is the last field; after it the trigger holds only
                    // transformed or empty values.
                    if (!string.IsNullOrEmpty(trigger.ClientSecret))
                        trigger.ClientSecret = StringManager.EncryptWithMostAdvanced(trigger.ClientSecret);
                }
            }
        }
        #endregion Methods 
    }
}
