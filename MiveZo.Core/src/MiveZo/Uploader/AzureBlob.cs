/*
 * Uploads local files to an Azure Blob Storage container, reading the storage connection string
 * from Azure Key Vault. Start must finish before UploadFile, because it builds the service and
 * container clients that UploadFile uses. Start also creates the container when it is absent and
 * retries while an earlier deletion of it is still running. Each upload is placed under a path
 * built from plugin name, venue id and file name, then tagged. Upload failures are logged and
 * reported as false rather than thrown.
 */
using Azure.Identity;
using Azure.Security.KeyVault.Secrets;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using NLog;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MiveZo.Core;

namespace MiveZo.Uploader
{
    public class AzureBlob : IUploader
    {
        /// <summary>
        /// One container is used by every install type; the environment only changes which Key
        /// Vault secret is read and the Environment tag.
        /// </summary>
        private const string UploadContainerName = "uploads";

        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        private readonly MiveZoSettings _settings;

        /// <summary>
        /// Passed to every Key Vault and storage call and to the retry delay, so cancelling it
        /// stops setup or an upload in progress.
        /// </summary>
        private readonly CancellationToken _cancelToken;

        private BlobServiceClient _blobServiceClient;

        /// <summary>
        /// Null until Start succeeds; UploadFile reads it without a check.
        /// </summary>
        private BlobContainerClient _blobContainerClient;

        public AzureBlob(MiveZoSettings settings, CancellationToken cancelToken)
        {
            _settings = settings;
            _cancelToken = cancelToken;
        }

        /// <summary>
        /// Chooses the secret that holds the storage connection string by install type: DEV and
        /// PREPROD each have their own, REFACTOR shares PREPROD's, and every other type uses the
        /// unsuffixed name. Authentication failures are logged before being rethrown, and other
        /// errors pass through without logging here.
        /// </summary>
        private async Task<KeyVaultSecret> ResolveConnectionStringAsync()
        {
            string vaultUrl = "https://keyvault.example/";
            string tenantId = "<tenant-id>";
            string clientId = "<client-id>";
            string clientSecret = "<client-secret>";

            ClientSecretCredential credential = new ClientSecretCredential(tenantId, clientId, clientSecret);

            SecretClient kvClient = new SecretClient(new Uri(vaultUrl), credential);

            try
            {
               string secretId;

                if (_settings.InstallType == CoreConstants.INSTALL_TYPE.DEV)
                {
                    secretId = "ConnectionString-DataCollectStorage-dev";
                }
                else if (_settings.InstallType == CoreConstants.INSTALL_TYPE.PREPROD)
                {
                    secretId = "ConnectionString-DataCollectStorage-preprod";
                }
                else if (_settings.InstallType == CoreConstants.INSTALL_TYPE.REFACTOR)
                {
                    secretId = "ConnectionString-DataCollectStorage-preprod";
                }
                else
                {
                    secretId = "ConnectionString-DataCollectStorage";
                }

                // The returned secret's Value is the connection string that Start passes to
                // BlobServiceClient.
                var secret = await kvClient.GetSecretAsync(secretId, cancellationToken: _cancelToken);
                return secret.Value;
            }
            catch (Azure.Identity.AuthenticationFailedException ex)
            {
                Log.Error(ex, "Failed to authenticate to KV");
                throw;
            }
            catch
            {
                throw;
            }
        }

        public async Task Start()
        {
            try
            {
                // Fails at once if cancellation was already requested, before any network call.
                _cancelToken.ThrowIfCancellationRequested();

                // The loop repeats only while the container is being deleted; any other exception
                // leaves it and reaches the outer catch.
                while (true)
                {
                    try
                    {
                        var secret = await ResolveConnectionStringAsync();
                        _blobServiceClient = new BlobServiceClient(secret.Value);

                        _blobContainerClient = _blobServiceClient.GetBlobContainerClient(UploadContainerName);

                        // A missing container is created as private, with no public access.
                        if (!await _blobContainerClient.ExistsAsync(_cancelToken))
                        {
                            await _blobContainerClient.CreateAsync(
                                PublicAccessType.None, null, null, _cancelToken);
                        }

                        break;
                    }
                    catch (Azure.RequestFailedException requestEx)
                        when (requestEx.ErrorCode == Azure.Storage.Blobs.Models.BlobErrorCode.ContainerBeingDeleted)
                    {
                        // Wait for the current deletion to complete before retrying.
                        Log.Debug("Current container is being deleted, retry.");
                        // A cancellation during this wait throws and ends the loop through the
                        // outer catch.
                        await Task.Delay(TimeSpan.FromSeconds(10), _cancelToken);
                    }
                }
            }
            catch (Exception ex)
            {
                // Every setup failure, cancellation included, is logged and then rethrown, so the
                // caller learns that the uploader cannot be used.
                Log.Error(ex, "Failed to setup Blob storage uploader.");
                throw;
            }

            return;
        }

        public bool UploadFile(string path)
        {
            // All files, regardless of pos type, upload to the same blob container.
            // Each pos type is given a directory and files are uploaded inside accordingly.
            var blob = Path.Combine(_settings.SelectedPluginName, _settings.VenueId.ToString(), Path.GetFileName(path));

            try
            {
                // Example blob name: plugin "Foo", venue 42 and a path ending in "sales.csv" give
                // "Foo", "42" and "sales.csv" joined with the platform path separator.
                BlobClient blobClient = _blobContainerClient.GetBlobClient(blob);

                // Upload local file
                blobClient.Upload(path, overwrite: true, _cancelToken);

                // The naming convention to '<POSType>/<VenueId>/<FileName>' is not able to be the best way to
                // organize and manage uploads on the cloud. However, we can further organize the files by setting resource tags.
                var tags = new Dictionary<string, string>
                {
                    { "POSType", _settings.SelectedPluginName },
                    { "VenueId", _settings.VenueId.ToString() },
                    { "Environment", _settings.InstallType.ToString() }
                };

                // Tags are set after the upload, so when tagging fails the file stays uploaded but
                // the method returns false.
                blobClient.SetTags(tags, cancellationToken: _cancelToken);
            }
            catch (Exception ex)
            {
                // Any exception, cancellation included, is turned into a false result.
                Log.Error(ex, "File upload to Azure Blob storage failed.");
                return false;
            }

            return true;
        }
    }
}
