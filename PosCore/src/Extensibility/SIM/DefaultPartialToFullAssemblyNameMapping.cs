/*
 * Maps a short assembly name to a fixed, fully qualified display name with Version, Culture and
 * PublicKeyToken, using a table built into the code rather than anything found on the machine. A
 * lookup lower-cases the given name and returns the matching table value or null. In
 * SimAssemblyManager this is the last fallback for a discoverable assembly, tried after the loaded
 * assemblies and PartialToFullAssemblyNameMapping have failed, and its result goes straight to
 * Assembly.Load. The table is filled once by the static initializer and only read afterwards, so
 * lookups change no shared state.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// Static with default internal access, so only code in the same assembly can call MapName. It
    /// holds no instance state and needs no setup call, because the table is built the first time
    /// the type is used. It never loads anything itself: it only turns a short name into a string
    /// that a caller may pass to Assembly.Load.
    /// </summary>
    static class DefaultPartialToFullAssemblyNameMapping
    {
        private static Dictionary<string, string> m_Map = new Dictionary<string, string>()
        {
            { "interop.msdasc",	"interop.msdasc, Version=1.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.servicemodel.channels.mail", 	"Microsoft.ServiceModel.Channels.Mail, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "microsoft.servicemodel.channels.mail.exchangewebservice", 	"Microsoft.ServiceModel.Channels.Mail.ExchangeWebService, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "microsoft.sqlserver.activexscripttask", 	"Microsoft.SqlServer.ActiveXScriptTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.adonetdest", 	"Microsoft.SqlServer.ADONETDest, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.adonetsrc", 	"Microsoft.SqlServer.ADONETSrc, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.astasks", 	"Microsoft.SqlServer.ASTasks, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.bulkinserttask", 	"Microsoft.SqlServer.BulkInsertTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.connectionsmigrationmodule", 	"Microsoft.SqlServer.ConnectionsMigrationModule, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dataprofiler", 	"Microsoft.SqlServer.DataProfiler, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dataprofilingtask", 	"Microsoft.SqlServer.DataProfilingTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.datareaderdest", 	"Microsoft.SqlServer.DataReaderDest, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dmquerytask", 	"Microsoft.SqlServer.DMQueryTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dtenum", 	"Microsoft.SqlServer.DTEnum, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dts.dtsclient", 	"Microsoft.SqlServer.Dts.DtsClient, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dts8helperobjectmodel", 	"Microsoft.SqlServer.DTS8HelperObjectModel, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dts8helperutility", 	"Microsoft.SqlServer.DTS8HelperUtility, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dts9helperutility", 	"Microsoft.SqlServer.DTS9HelperUtility, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dtsmigration", 	"Microsoft.SqlServer.DtsMigration, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dtsmsg", 	"Microsoft.SqlServer.DtsMsg, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dtstransferprovider",	"Microsoft.SqlServer.DtsTransferProvider, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.dtsutilities", 	"Microsoft.SqlServer.DTSUtilities, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.exec80packagetask", 	"Microsoft.SqlServer.Exec80PackageTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.execproctask", 	"Microsoft.SqlServer.ExecProcTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.filesystemtask",	"Microsoft.SqlServer.FileSystemTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.foreachadoenumerator", 	"Microsoft.SqlServer.ForEachADOEnumerator, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.foreachfileenumeratorwrap", 	"Microsoft.SqlServer.ForEachFileEnumeratorWrap, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.foreachfromvarenumerator", 	"Microsoft.SqlServer.ForEachFromVarEnumerator, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.foreachnodelistenumerator", 	"Microsoft.SqlServer.ForEachNodeListEnumerator, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.foreachsmoenumerator", 	"Microsoft.SqlServer.ForEachSMOEnumerator, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.ftptask", 	"Microsoft.SqlServer.FtpTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.helperutility", 	"Microsoft.SqlServer.HelperUtility, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.maintenanceplantasks", 	"Microsoft.SqlServer.MaintenancePlanTasks, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.managedconnections", 	"Microsoft.SqlServer.ManagedConnections, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.management.collectortasks", 	"Microsoft.SqlServer.Management.CollectorTasks, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.msmqtask", 	"Microsoft.SqlServer.MSMQTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.packageformatupdate", 	"Microsoft.SqlServer.PackageFormatUpdate, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.pipelinexml", 	"Microsoft.SqlServer.PipelineXML, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.scripttask", 	"Microsoft.SqlServer.ScriptTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.sendmailtask", 	"Microsoft.SqlServer.SendMailTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.sqlcedest", 	"Microsoft.SqlServer.SqlCEDest, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.sqltaskconnectionswrap", 	"Microsoft.SqlServer.SQLTaskConnectionsWrap, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.tabletransfergeneratortask", 	"Microsoft.SqlServer.TableTransferGeneratorTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.tasksmigrationmodules", 	"Microsoft.SqlServer.TasksMigrationModules, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.transferdatabasestask", 	"Microsoft.SqlServer.TransferDatabasesTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.transfererrormessagestask", 	"Microsoft.SqlServer.TransferErrorMessagesTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.transferjobstask", 	"Microsoft.SqlServer.TransferJobsTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.transferloginstask", 	"Microsoft.SqlServer.TransferLoginsTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.transferobjectstask", 	"Microsoft.SqlServer.TransferObjectsTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.transfersqlserverobjectstask", 	"Microsoft.SqlServer.TransferSqlServerObjectsTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.transferstoredprocedurestask", 	"Microsoft.SqlServer.TransferStoredProceduresTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.txscript", 	"Microsoft.SqlServer.TxScript, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.variablesmigrationmodule", 	"Microsoft.SqlServer.VariablesMigrationModule, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.webservicetask", 	"Microsoft.SqlServer.WebServiceTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.wmidrtask", 	"Microsoft.SqlServer.WMIDRTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.wmiewtask", 	"Microsoft.SqlServer.WMIEWTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.workflowmigrationmodule", 	"Microsoft.SqlServer.WorkFlowMigrationModule, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.xmlsrc", 	"Microsoft.SqlServer.XmlSrc, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "microsoft.sqlserver.xmltask", 	"Microsoft.SqlServer.XMLTask, Version=10.0.0.0, Culture=neutral, PublicKeyToken=89845dcd8080cc91" },
            { "system", "System, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.addin.contract", "System.AddIn.Contract, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" },
            { "system.addin", "System.AddIn, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.componentmodel.dataannotations", "System.ComponentModel.DataAnnotations, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.core", "System.Core, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.data.datasetextensions", "System.Data.DataSetExtensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.data.entity.design", "System.Data.Entity.Design, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.data.entity", "System.Data.Entity, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.data.linq", "System.Data.Linq, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.data.services.client", "System.Data.Services.Client, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.data.services.design", "System.Data.Services.Design, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.data.services", "System.Data.Services, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.directoryservices.accountmanagement", "System.DirectoryServices.AccountManagement, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.identitymodel", "System.IdentityModel, Version=3.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.identitymodel.selectors", "System.IdentityModel.Selectors, Version=3.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.io.log", "System.IO.Log, Version=3.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" },
            { "system.management.instrumentation", "System.Management.Instrumentation, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.net", "System.Net, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" },
            { "system.printing", "System.Printing, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.runtime.serialization", "System.Runtime.Serialization, Version=3.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.servicemodel", "System.ServiceModel, Version=3.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.servicemodel.web", "System.ServiceModel.Web, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.speech", "System.Speech, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.web.abstractions", "System.Web.Abstractions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.web.dynamicdata.design", "System.Web.DynamicData.Design, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.web.dynamicdata", "System.Web.DynamicData, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.web.entity.design", "System.Web.Entity.Design, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.web.entity", "System.Web.Entity, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.web.extensions.design", "System.Web.Extensions.Design, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.web.extensions", "System.Web.Extensions, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.web.routing", "System.Web.Routing, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.windows.presentation", "System.Windows.Presentation, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "system.workflow.activities", "System.Workflow.Activities, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.workflow.componentmodel", "System.Workflow.ComponentModel, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.workflow.runtime", "System.Workflow.Runtime, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.workflowservices", "System.WorkflowServices, Version=3.5.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "system.xml.linq", "System.Xml.Linq, Version=3.5.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" },
            { "uiautomationclient", "UIAutomationClient, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "uiautomationclientsideproviders", "UIAutomationClientsideProviders, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "uiautomationprovider", "UIAutomationProvider, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "uiautomationtypes", "UIAutomationTypes, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "windowsbase", "WindowsBase, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" },
            { "windowsformsintegration", "WindowsFormsIntegration, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35" }
        };

        public static string MapName(string partialName)
        {
            // ToLower with no arguments uses the current culture's casing rules, so the key it
            // produces depends on the thread's culture. All the table keys are plain ASCII lower
            // case.
            string key = partialName.ToLower();

            // ContainsKey followed by the indexer looks the key up twice. The indexer cannot throw
            // a KeyNotFoundException here, because nothing modifies the table after
            // initialization.
            if (m_Map.ContainsKey(key))
            {
                // The value is returned exactly as stored, with its original casing. Assembly.Load
                // receives it as a full display name, so Version and PublicKeyToken take part in
                // binding, not only the simple name.
                return m_Map[key];
            }
            // Null means the name is not in the table. TryToLoadAssembly in SimAssemblyManager
            // skips a null name, so the entry stays unloaded and its ResolveType returns null.
            return null;
        }
    }
}
