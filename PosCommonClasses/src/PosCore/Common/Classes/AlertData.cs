/*
 * Models POS alerts and keeps them in XML files in the process's current directory, one file for
 * CAPS alerts and one for all others. Merge folds an incoming copy of an alert into the held one,
 * including its FailedOrderDevicePrintItems list, and never changes the state of an acknowledged
 * alert or item. AutoAcknowledgeAlerts acknowledges alerts that have gone stale. PurgeAlerts runs
 * on every save and read and drops acknowledged alerts by sent status and age; a read that purges
 * anything writes the smaller list straight back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Lets XmlSerializer write and read Data, which is declared as object, when it holds a list of
    /// FailedOrderDevicePrintItems.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(List<FailedOrderDevicePrintItems>))]
    public class AlertData : ICloneable
    {
        private const string alertFileName = "Alerts.xml";
        private const string alertCAPSFileName = "AlertsCAPS.xml";
        /// <summary>
        /// A soft cap: PurgeAlerts removes only acknowledged alerts, so a list of more than 250
        /// unacknowledged alerts keeps all of them.
        /// </summary>
        private const int MAX_ALERTS = 250;
        private const int AUTO_ACK_MINS = 30;

        public AlertType AlertType { get; set; }

        public AlertSeverity AlertSeverity { get; set; }

        public AlertState AlertState { get; set; }

        public DateTime AlertTime { get; set; }

        public AlertCommsState AlertCommsState { get; set; }

        public DateTime AlertCommsTime { get; set; }

        public long SourceWorkstation { get; set; }

        public long SourceRVC { get; set; }

        public long SourceEmpID { get; set; }

        public long IdentNum { get; set; }

        public string IdentStr { get; set; }

        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public Guid? Ident { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        public object Data { get; set; }

        /// <summary>
        /// Shallow copy, so Data, for example an item list, stays shared between the clone and the
        /// original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Returns true if anything changed. The Idents must match, and two null Idents count as
        /// equal. An acknowledged alert keeps its state, the items are merged one by one, and the
        /// comms state and time are copied only when something changed.
        /// </summary>
        public bool Merge(AlertData alert)
        {
             bool result = false;
            if (alert != null && alert.Ident == this.Ident)
            {
                if (this.AlertState != AlertState.Acknowledged && this.AlertState != alert.AlertState)
                {
                    this.AlertState = alert.AlertState;
                    result = true;
                }

                IEnumerable<IAlertItemData> itemData1 = this.Data as IEnumerable<IAlertItemData>;

                if (itemData1 != null)
                {
                    IEnumerable<IAlertItemData> itemData2 = alert.Data as IEnumerable<IAlertItemData>;

                    if (itemData2 != null)
                    {
                        foreach (IAlertItemData item in itemData2)
                        {
                            // Each incoming item is merged into this alert's item with the same
                            // Ident; |= keeps result true once any item merge reports a change.
                            result |= itemData1.FirstOrDefault(x => x.Ident == item.Ident).Merge(item);
                        }
                    }
                }

                if (result)
                {
                    this.AlertCommsState = alert.AlertCommsState;
                    this.AlertCommsTime = alert.AlertCommsTime;
                }
            }
            return result;
        }

        public static bool SaveAlerts(List<AlertData> alertList, bool isCAPS)
        {
            if (alertList != null)
            {
                // Purges the caller's list in place before writing, so the caller also sees the
                // removals.
                PurgeAlerts(alertList, isCAPS, false);

                string xml = Serializer.ObjectToXml(alertList);
                File.WriteAllText(isCAPS ? alertCAPSFileName : alertFileName, xml);
                return true;
            }
            return false;
        }
        public static List<AlertData> ReadAlerts(bool isCAPS)
        {
            string fileName = isCAPS ? alertCAPSFileName : alertFileName;
            if (File.Exists(fileName))
            {
                // A missing file or a null deserialization result yields a new empty list.
                List<AlertData> alerts = Serializer.XmlToObject(File.ReadAllText(fileName), typeof(List<AlertData>)) as List<AlertData>;
                if (alerts != null)
                {
                    PurgeAlerts(alerts, isCAPS, true);

                    return alerts;
                }
            }
            return new List<AlertData>();
        }

        /// <summary>
        /// Acknowledge all alerts that are over 30 mins old
        /// </summary>
        /// <param name="alertList"></param>
        /// <returns>Number of alerts that were automatically acknowledged</returns>
        public static int AutoAcknowledgeAlerts(List<AlertData> alertList)
        {
            if (alertList != null && alertList.Count > 0)
            {
                // AlertTime is compared with UtcNow, so it is read as UTC; for example, an alert
                // from 10:00 is acknowledged on the first call after 10:30.
                List<AlertData> list = alertList.Where(x => x.AlertState != AlertState.Acknowledged && x.AlertTime.AddMinutes(AUTO_ACK_MINS) < DateTime.UtcNow).ToList();

                if (list.Count > 0)
                {
                    list.ForEach(x =>
                    {
                        x.AlertState = AlertState.Acknowledged;
                        // With NotSent, the new acknowledgement no longer matches PurgeAlerts'
                        // acknowledged-and-sent rule until its comms state changes to Sent.
                        x.AlertCommsState = AlertCommsState.NotSent;
                    });
                }
                return list.Count;
            }
            return 0;
        }

        /// <summary>
        /// Only acknowledged alerts are removed. Non-CAPS lists first lose every acknowledged alert
        /// that was already sent, and all lists then lose acknowledged alerts older than a day.
        /// While more than 250 alerts remain, the cut tightens to 12 hours and then to 6 hours; for
        /// example, 300 alerts left after the day rule lose acknowledged ones older than 12 hours,
        /// and older than 6 hours if still above 250.
        /// </summary>
        private static void PurgeAlerts(List<AlertData> alertList, bool isCAPS, bool save)
        {
            bool found = false;

            if (!isCAPS)
            {
                found |= alertList.RemoveAll(x => x.AlertState == AlertState.Acknowledged && x.AlertCommsState == AlertCommsState.Sent) > 0;
            }
            found |= alertList.RemoveAll(x => x.AlertState == AlertState.Acknowledged && x.AlertTime <= DateTime.UtcNow.AddDays(-1)) > 0;
            if (alertList.Count > MAX_ALERTS)
            {
                found |= alertList.RemoveAll(x => x.AlertState == AlertState.Acknowledged && x.AlertTime <= DateTime.UtcNow.AddDays(-0.5)) > 0;
            }
            if (alertList.Count > MAX_ALERTS)
            {
                found |= alertList.RemoveAll(x => x.AlertState == AlertState.Acknowledged && x.AlertTime <= DateTime.UtcNow.AddDays(-0.25)) > 0;
            }
            // Only ReadAlerts passes save as true. The nested SaveAlerts call passes false, so the
            // rewrite does not recurse.
            if (found & save)
            {
                AlertData.SaveAlerts(alertList, isCAPS);
            }
        }
    }

    public class AlertsRequest
    {
        public long EmployeeID;
        public List<Guid?> Identifiers = new List<Guid?>();
    }

    public class FailedOrderDevicePrintItems : ICloneable, IAlertItemData
    {
        public AlertState AlertState { get; set; }

        public Guid? Ident { get; set; }

        /// <summary>
        /// Non-null if Child of alert
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public Guid? ParentIdent { get; set; }

        public string OrderDeviceName { get; set; }

        public int SalesCount { get; set; }

        public string ItemName { get; set; }

        public bool IsVoid { get; set; }

        public int DetailLink { get; set; }

        /// <summary>
        /// Applies the same rule as AlertData.Merge to one item: when the Ident matches, this item
        /// takes the incoming state unless it is already acknowledged.
        /// </summary>
        public bool Merge(object data)
        {
            bool result = false;

            FailedOrderDevicePrintItems item = data as FailedOrderDevicePrintItems;
            if (item != null && item.Ident == this.Ident)
            {
                if (this.AlertState != AlertState.Acknowledged && this.AlertState != item.AlertState)
                {
                    this.AlertState = item.AlertState;
                    result = true;
                }
            }
            return result;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
