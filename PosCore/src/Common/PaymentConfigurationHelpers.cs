/*
 * Loads payment modules, payment drivers and card devices that are stored as assembly
 * configuration records. Each loader reads one record type for a revenue-center ID, and fetches
 * the content data when it was not attached. It loads each platform-compatible assembly from a
 * file or else from the stored bytes, finds qualifying types and deserializes the stored XML into
 * their configuration types. The resulting assembly/configuration pairs go into two parallel lists
 * that are handed to PaymentConfig, or to a driver or device block it creates, and then written
 * out. The driver and device loaders act only when the PaymentConfig already reports loadable
 * module configuration data.
 */
namespace Elmetor.PosCore.Common
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using Elmetor.LES.EGateway;
    using Elmetor.Payment;
    using Elmetor.PosCore.Common.Classes;
    using Elmetor.PosCore.DataStore;
    using Elmetor.PosCore.DataStore.DbRecords;
    using Elmetor.EGatewayHandlerCommon;
    using RevCtrID = Elmetor.PosCore.DataStore.DbRecords.DbKey.RevCtrID;
    using ContentDataID = Elmetor.PosCore.DataStore.DbRecords.DbKey.ContentDataID;



    public class PaymentConfigurationHelpers
    {
        /// <summary>
        /// Fills paymentConfig.Assemblies and Configurations from payment-type records and saves
        /// them. paymentConfig is left unchanged when no record yields a configuration.
        /// </summary>
        public static void ReadPaymentConfigFromDb(PaymentConfig paymentConfig, DataStoreClient dataStore, int rvcID)
        {
          List<DbAssemblyConfig> paymentAssemblyConfigList = dataStore.ReadAssemblyConfigByType(rvcID, (int) Elmetor.PosCore.DataStore.EAssemblyConfigType.ASSEMBCFGTYP_Payment);

          // Exit if we didn't get a payment assembly list from the database.
          if (paymentAssemblyConfigList.Count <= 0)
          {
            return;
          }

          List<PaymentAssembly> paymentAssemblyList = new List<PaymentAssembly>();
          List<PaymentConfigBase> paymentConfigBaseList = new List<PaymentConfigBase>();

          // Iterate thru the assemblies and and store the config data in paymentConfigBaseList
          string currentDir = Path.GetDirectoryName(Assembly.GetCallingAssembly().GetModules()[0].FullyQualifiedName);
          // currentDir is the folder of the first module of the assembly that called this method;
          // file names from the records are looked up there.
          foreach (DbAssemblyConfig assemblyConfig in paymentAssemblyConfigList)
          {
              DbContentData dbContentData = assemblyConfig.ContentData;

              // A ContentDataID of 0 marks content that was not loaded with the record; it is read
              // by the record's own ContentDataID and stored back on the record.
              if (assemblyConfig.ContentData.ContentDataID == 0)
              {
                  dbContentData = assemblyConfig.ContentData = dataStore.ReadContentDataByID(rvcID, assemblyConfig.ContentDataID);
              }

              // Only load assemblies targeting our architecture.
              if (dbContentData.IsCurrentPlatformCompatible == false)
              {
                  continue;
              }
              
              try
              {
                  Assembly contentDataAssembly;
                  // The file name comes from FileNameOrigin through the runtime's GetFileName, and
                  // a file on disk wins over the database bytes. loadFromPath is recorded in
                  // PaymentAssembly even when the assembly came from the bytes.
                  string loadFromPath = Path.Combine(currentDir, SimphonyUtilities.CPCPlatform.SimphonyEnvironment.CPCRuntime.GetFileName(dbContentData.FileNameOrigin));
                  if (File.Exists(loadFromPath))
                  {
                      contentDataAssembly = Assembly.LoadFrom(loadFromPath);
                  }
                  else if (dbContentData.DataBlob != null && dbContentData.DataBlob.Length > 0)
                  {
                      // Load from assembly loaded from the database (DataBlob is serialized in the assembly).
                      contentDataAssembly = Assembly.Load(dbContentData.DataBlob);
                  }
                  else
                  {
                      // A record with neither a file nor bytes is logged and skipped, and the loop
                      // goes on to the next record.
                      LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, string.Format("InitPayment Configuration Error: Record has no content. HierStrucID={0}, ObjectNumber={1}", assemblyConfig.HierStrucID.Value, assemblyConfig.ObjectNumber));
                      continue;
                  }

                  foreach (Type type in contentDataAssembly.GetTypes())
                  {
                      // Only types whose direct base class is one of these four match; a class two
                      // levels down is not found.
                      if (type.BaseType == typeof(PaymentConfigBase) ||
                          type.BaseType == typeof(PaymentConfigCCBase) ||
                          type.BaseType == typeof(LoadableCreditCardModuleConfigBase) ||
                          type.BaseType == typeof(LoadablePmsModuleConfigBase))
                      {
                          PaymentAssembly paymentAssembly = new PaymentAssembly(loadFromPath, assemblyConfig.AssemblyName);
                          // The stored XML is turned into the matched type. If the result is not a
                          // PaymentConfigBase, the Name access throws into the catch below and the
                          // record adds nothing.
                          PaymentConfigBase paymentConfigBase = Serializer.XmlToObject(dbContentData.Configuration, type) as PaymentConfigBase;
                          paymentConfigBase.Name = paymentConfigBase.Name.Replace(".dll", "");  // fix truncated file name, couldn't fix in designer.

                          paymentAssemblyList.Add(paymentAssembly);
                          paymentConfigBaseList.Add(paymentConfigBase);

                          // Only the first matching type in each assembly is used, so an assembly
                          // adds at most one pair.
                          break;
                      }
                  }
              }
              catch (Exception ex)
              {
                  // Any load or deserialization failure is logged with the full exception, and
                  // only that record is lost.
                  LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, string.Format("InitPayment Load Assembly exception: {0}", ex));
              }
          }

          // Exit if no payment configurations were loaded.
          if (paymentConfigBaseList.Count == 0)
          {
            return;
          }

          // Set payment configuration and save
          paymentConfig.Assemblies = paymentAssemblyList.ToArray();
          paymentConfig.Configurations = paymentConfigBaseList.ToArray();
          // Module configurations are saved only after the module list saves successfully.
          if (paymentConfig.SaveModules())
          {
            if (!paymentConfig.SaveModuleConfigurations())
            {
              LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, "InitPayment Failed to save module configuration");
            }
          }
          else
          {
            LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, "InitPayment Failed to save modules");
          }

          // Cleanup
          paymentConfig.Configurations = null;
        }

        /// <summary>
        /// Builds a PaymentDriverConfig block from payment-driver records. workstation may be null,
        /// in which case no workstation override is looked up.
        /// </summary>
        public static void ReadPaymentDriverConfigFromDb(PaymentConfig paymentConfig, DataStoreClient dataStore, int rvcID, DbWorkstation workstation)
        {
            //if the module config doesn't ask for it, just skip this step
            if (!paymentConfig.ContainsLoadablePaymentModuleConfigData())
            {
                return;
            }

            //get the payment driver assemblies from the database
            List<DbAssemblyConfig> paymentAssemblies = dataStore.ReadAssemblyConfigByType(rvcID, (int)Elmetor.PosCore.DataStore.EAssemblyConfigType.ASSEMBCFGTYP_PaymentDriver);

            // Exit if we didn't get any payment driver assemblies from the database.
            if (paymentAssemblies.Count <= 0)
            {
                return;
            }

            //the lists we will use to build the PaymentDriverConfig block
            List<PaymentAssembly> paymentAssemblyList = new List<PaymentAssembly>();
            // Kept in step with paymentAssemblyList, one entry per driver type found.
            List<LoadableDriverConfigBase> paymentConfigBaseList = new List<LoadableDriverConfigBase>();

            //find the location of the currently running assembly
            string currentDir = Path.GetDirectoryName(Assembly.GetCallingAssembly().GetModules()[0].FullyQualifiedName);

            foreach (DbAssemblyConfig assemblyConfig in paymentAssemblies)
            {
                DbContentData dbContentData = assemblyConfig.ContentData;

                // Same lazy content read as in ReadPaymentConfigFromDb.
                if (assemblyConfig.ContentData.ContentDataID == 0)
                {
                    dbContentData = assemblyConfig.ContentData = dataStore.ReadContentDataByID(rvcID, assemblyConfig.ContentDataID);
                }

                // Only load assemblies targeting our architecture.
                if (dbContentData.IsCurrentPlatformCompatible == false)
                {
                    continue;
                }

                try
                {
                    Assembly contentDataAssembly;
                    // Uses the same path rule and file-before-bytes order as the payment loader.
                    string loadFromPath = Path.Combine(currentDir, SimphonyUtilities.CPCPlatform.SimphonyEnvironment.CPCRuntime.GetFileName(dbContentData.FileNameOrigin));
                    LogUtils.LogToZone(ELogLevel.LL_INFO, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, string.Format("ReadPaymentDriverConfigFromDb Attempting to load Assembly File = {0}", loadFromPath));
                    if (File.Exists(loadFromPath))
                    {
                        LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, "ReadPaymentDriverConfigFromDb Load Assembly: {0} ", loadFromPath);
                        contentDataAssembly = Assembly.LoadFrom(loadFromPath);
                    }
                    else if (dbContentData.DataBlob != null && dbContentData.DataBlob.Length > 0)
                    {
                        LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, "ReadPaymentDriverConfigFromDb Load Assembly Blob");
                        // Load from assembly loaded from the database (DataBlob is serialized in the assembly).
                        contentDataAssembly = Assembly.Load(dbContentData.DataBlob);
                    }
                    else
                    {
                        LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, string.Format("InitPayment Configuration Error: Record has no content. HierStrucID={0}, ObjectNumber={1}", assemblyConfig.HierStrucID.Value, assemblyConfig.ObjectNumber));
                        continue;
                    }
                    // No break here, so an assembly with several driver types adds one pair per
                    // type, each with the same path.
                    foreach (Type type in contentDataAssembly.GetTypes())
                    {
                        // Interfaces are matched by full name. Abstract types are excluded because
                        // an instance is created next.
                        if (PaymentBase.ImplementsInterface(type, "Elmetor.Payment.ILoadableCreditCardDriver") && !type.IsAbstract)
                        {
                            LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, "ReadPaymentDriverConfigFromDb Create Instance {0}", type.FullName);

                            // The instance is created only to ask for its configuration type. If
                            // it is not an ILoadableCreditCardDriver, the type is skipped.
                            var loadableDriverObject = contentDataAssembly.CreateInstance(type.FullName) as ILoadableCreditCardDriver;
                            LogUtils.LogToZone(ELogLevel.LL_INFO, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, string.Format("ReadPaymentDriverConfigFromDb Found A Loadable Payment Driver"));
                            if (loadableDriverObject != null)
                            {
                                PaymentAssembly paymentAssembly = new PaymentAssembly(loadFromPath, assemblyConfig.AssemblyName);

                                LoadableCreditCardDriverConfigBase paymentDriverConfigBase;

                                string paymentDriverConfigData = dbContentData.Configuration;
                                // Encrypted driver content is decrypted through the data store
                                // before deserializing; other content is used as stored.
                                if (dbContentData.ContentTypeID == (int)DbContentData.EContentType.DATACONTENTTYP_PmtDrvrEncryptCfg)
                                {
                                    paymentDriverConfigData = dataStore.DecryptPaymentConfiguration(dbContentData);
                                }

                                LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, "ReadPaymentDriverConfigFromDb paymentDriverConfigBase Serialization");

                                paymentDriverConfigBase = Serializer.XmlToObject(paymentDriverConfigData, loadableDriverObject.GetConfigurationType()) as LoadableCreditCardDriverConfigBase;
                                paymentDriverConfigBase.Name = paymentDriverConfigBase.Name.Replace(".dll", "");  // fix truncated file name, couldn't fix in designer.

                                // The override lookup runs only for drivers whose name contains
                                // "OPI" in any letter case.
                                if (workstation != null && paymentDriverConfigBase.Name.ToUpper().Contains("OPI"))
                                {
                                    CheckForWorkstaionOverrideRecord(workstation, paymentDriverConfigBase, dataStore, rvcID, loadableDriverObject.GetConfigurationType());
                                }

                                paymentAssemblyList.Add(paymentAssembly);
                                paymentConfigBaseList.Add(paymentDriverConfigBase);
                            }

                        }
                        else if (PaymentBase.ImplementsInterface(type, "Elmetor.Payment.ILoadablePmsDriver") && !type.IsAbstract)
                        {
                            // PMS drivers follow the same steps as card drivers, including
                            // decryption, but have no workstation override.
                            var pmsDriverLoadable = contentDataAssembly.CreateInstance(type.FullName) as ILoadablePmsDriver;

                            if (pmsDriverLoadable != null)
                            {

                                PaymentAssembly paymentAssembly = new PaymentAssembly(loadFromPath, assemblyConfig.AssemblyName);
                                string paymentDriverConfigData = dbContentData.Configuration;
                                if (dbContentData.ContentTypeID == (int)DbContentData.EContentType.DATACONTENTTYP_PmtDrvrEncryptCfg)
                                {
                                    paymentDriverConfigData = dataStore.DecryptPaymentConfiguration(dbContentData);
                                }
                                LoadablePmsDriverConfigBase paymentDriverConfigBase = Serializer.XmlToObject(paymentDriverConfigData, pmsDriverLoadable.GetConfigurationType()) as LoadablePmsDriverConfigBase;
                                paymentDriverConfigBase.Name = paymentDriverConfigBase.Name.Replace(".dll", "");  // fix truncated file name, couldn't fix in designer.

                                paymentAssemblyList.Add(paymentAssembly);
                                paymentConfigBaseList.Add(paymentDriverConfigBase);
                            }
                        }
                    }
                }
                catch (ReflectionTypeLoadException rtle)
                {
                    // GetTypes throws this when some types in the assembly cannot load. This
                    // clause must come before the general catch to be reached.
                    LogUtils.LogToZone(ELogLevel.LL_EXCEPTION, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, string.Format("ReadPaymentDriverConfigFromDb ReflectionTypeLoadException : {0} ", ErrorCode.EC_EXCEPTION, rtle.LoaderExceptions));

                }
                catch (Exception ex)
                {
                    // Pairs added for earlier types in the same assembly stay in the lists.
                    LogUtils.LogToZone(ELogLevel.LL_EXCEPTION, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, "ReadPaymentDriverConfigFromDb Load Assembly exception: {0} ", ErrorCode.EC_EXCEPTION, ex.Message);
                }

            }

            //if we found any valid assembly/config pairs, make a new PaymentDriverConfig block
            if (paymentConfigBaseList.Count > 0)
            {
                // create the payment driver config block
                IPaymentDriverConfig driverConfig = paymentConfig.CreateNewPaymentDriverConfig();
                // The block keeps the same parallel order as the card-driver and PMS-driver lists.
                driverConfig.DriverAssemblies = paymentAssemblyList.ToArray();
                driverConfig.DriverConfigurations = paymentConfigBaseList.ToArray();

                // Set payment configuration and save
                if (driverConfig.WriteDriverAssemblyListToFile())
                {
                    // Driver configurations are written only after the assembly list is written
                    // successfully.
                    if (!driverConfig.WriteAllDriverConfigurationsToFile())
                    {
                        LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, "ReadPaymentDriverConfigFromDb: failed to save driver configurations to file");
                    }
                }
                else
                {
                    LogUtils.LogToZone(ELogLevel.LL_ERROR, EGatewayAppParams.LOG_ZONE_INDEX.POS_PRG1, "ReadPaymentDriverConfigFromDb: failed to save driver assemblies list to file.");
                }

                // assign the driver config block to the payment module configuration
                paymentConfig.PaymentDriverConfig = driverConfig;
            }
        }
        /// <summary>
        /// Reads a workstation-level override for a card driver and attaches it as ExtraData; the
        /// base configuration itself is not replaced.
        /// </summary>
        private static void CheckForWorkstaionOverrideRecord(DbWorkstation workstation, LoadableCreditCardDriverConfigBase paymentDriverConfigBase, DataStoreClient dataStore, int rvcId, Type configType)
        {

            // Only the first pinpad device on the workstation is considered.
            DbWorkstationDevice paymentDevice = workstation.Devices.Find(d => d.DeviceType == EDeviceType.MDEV_Pinpad);

            if (paymentDevice == null)
                return;

            // The device Configuration is expected to hold exactly two comma-separated fields, and
            // the second is the content data ID; "x,42" gives 42.
            string[] configData = paymentDevice.Configuration.Split(',');

            if (configData.Length != 2)
                return;


            long driverContentDataId = 0;

            if (configData.Length == 2)
            {
                // A non-numeric second field leaves the ID at 0, and that value is looked up as
                // is.
                long.TryParse(configData[1], out driverContentDataId);
            }

            DbContentData driverOverrideData = dataStore.ReadContentDataByID(rvcId, new ContentDataID(driverContentDataId));

            // Only an encrypted driver-configuration record is used as an override; any other
            // content type is ignored.
            if (driverOverrideData == null || driverOverrideData.ContentTypeID != (int)DbContentData.EContentType.DATACONTENTTYP_PmtDrvrEncryptCfg)
                return;

            string decryptConfig = dataStore.DecryptPaymentConfiguration(driverOverrideData);
            // The override is deserialized into the same configuration type as the driver's own
            // configuration.
            paymentDriverConfigBase.ExtraData = (Serializer.XmlToObject(decryptConfig, configType)) as LoadableCreditCardDriverConfigBase;

        }

        /// <summary>
        /// Builds a PaymentDeviceConfig block from card-device records. Messages and exceptions go
        /// to the given logger delegates instead of the log zone.
        /// </summary>
        public static void ReadPaymentDeviceConfigFromDb(PaymentConfig paymentConfig, DataStoreClient dataStore, RevCtrID CurrentWsRvcId,Action<string> logger,Action<string,Exception> loggerEx,PaymentRouter router)
        {
            //if the module config doesn't ask for it, just skip this step
            if (!paymentConfig.ContainsLoadableCreditCardModuleConfigData())
            {
                return;
            }

            //get the payment driver assemblies from the database
            List<DbAssemblyConfig> paymentAssemblies = dataStore.ReadAssemblyConfigByType((int)CurrentWsRvcId, (int)EAssemblyConfigType.ASSEMBCFGTYP_PaymentDriverCCDevice);

            // Exit if we didn't get any payment driver assemblies from the database.
            if (paymentAssemblies.Count <= 0)
            {
                // With no device records, paymentConfig.PaymentDeviceConfig is left as it was.
                return;
            }

            //the lists we will use to build the PaymentDriverConfig block
            List<PaymentAssembly> paymentAssemblyList = new List<PaymentAssembly>();
            List<LoadableCreditCardDeviceConfigBase> paymentConfigBaseList = new List<LoadableCreditCardDeviceConfigBase>();

            foreach (DbAssemblyConfig assemblyConfig in paymentAssemblies)
            {
                // Content is re-read when ContentDataID is 0, as in the other loaders.
                DbContentData dbContentData = assemblyConfig.ContentData;

                if (assemblyConfig.ContentData.ContentDataID == 0)
                {
                    dbContentData = assemblyConfig.ContentData = dataStore.ReadContentDataByID((int)CurrentWsRvcId, assemblyConfig.ContentDataID);
                }

                // Only load assemblies targeting our architecture.
                if (dbContentData.IsCurrentPlatformCompatible == false)
                {
                    continue;
                }

                try
                {
                    Assembly contentDataAssembly;
                    // Device files are looked up in the router's Directory, not beside the calling
                    // assembly.
                    string loadFromPath = Path.Combine(router.Directory, SimphonyUtilities.CPCPlatform.SimphonyEnvironment.CPCRuntime.GetFileName(dbContentData.FileNameOrigin));
                    if (File.Exists(loadFromPath))
                    {
                        contentDataAssembly = Assembly.LoadFrom(loadFromPath);
                    }
                    else if (dbContentData.DataBlob != null && dbContentData.DataBlob.Length > 0)
                    {
                        // Load from assembly loaded from the database (DataBlob is serialized in the assembly).
                        contentDataAssembly = Assembly.Load(dbContentData.DataBlob);
                    }
                    else
                    {
                        logger(string.Format("InitPayment Configuration Error: Record has no content. HierStrucID={0}, ObjectNumber={1}", assemblyConfig.HierStrucID.Value, assemblyConfig.ObjectNumber));
                        continue;
                    }
                    foreach (Type type in contentDataAssembly.GetTypes())
                    {
                        // Every non-abstract ILoadableCreditCardDevice type in the assembly adds a
                        // pair.
                        if (PaymentBase.ImplementsInterface(type, "Elmetor.Payment.ILoadableCreditCardDevice") && !type.IsAbstract)
                        {
                            var loadableDriverObject = contentDataAssembly.CreateInstance(type.FullName) as ILoadableCreditCardDevice;
                            if (loadableDriverObject != null)
                            {
                                PaymentAssembly paymentAssembly = new PaymentAssembly(loadFromPath, assemblyConfig.AssemblyName);
                                // Device configuration is deserialized as stored; unlike the
                                // driver loader, there is no decryption step.
                                LoadableCreditCardDeviceConfigBase paymentDriverConfigBase = Serializer.XmlToObject(dbContentData.Configuration, loadableDriverObject.GetConfigurationType()) as LoadableCreditCardDeviceConfigBase;
                                paymentDriverConfigBase.Name = paymentDriverConfigBase.Name.Replace(".dll", "");  // fix truncated file name, couldn't fix in designer.

                                paymentAssemblyList.Add(paymentAssembly);
                                paymentConfigBaseList.Add(paymentDriverConfigBase);
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure drops only this record; other records still load.
                    loggerEx("ReadPaymentDeviceConfigFromDb Load Assembly exception: ", ex);
                }

            }

            //if we found any valid assembly/config pairs, make a new PaymentDeviceConfig block
            if (paymentConfigBaseList.Count > 0)
            {
                // create the payment device config block
                IPaymentDeviceConfig driverConfig = paymentConfig.CreateNewPaymentDeviceConfig();
                // Same parallel-array rule as the other blocks: DeviceAssemblies[i] goes with
                // DeviceConfigurations[i].
                driverConfig.DeviceAssemblies = paymentAssemblyList.ToArray();
                driverConfig.DeviceConfigurations = paymentConfigBaseList.ToArray();

                // Set payment configuration and save
                if (driverConfig.WriteDeviceAssemblyListToFile())
                {
                    // Device configurations are written only when the assembly list was written
                    // successfully.
                    if (!driverConfig.WriteAllDeviceConfigurationsToFile())
                    {
                        logger("ReadPaymentDeviceConfigFromDb: failed to save driver configurations to file");
                    }
                }
                else
                {
                    logger("ReadPaymentDeviceConfigFromDb: failed to save driver assemblies list to file.");
                }

                // Cleanup
                driverConfig.DeviceConfigurations = null;

                // assign the driver config block to the payment module configuration
                paymentConfig.PaymentDeviceConfig = driverConfig;
            }
        }
    }
}
