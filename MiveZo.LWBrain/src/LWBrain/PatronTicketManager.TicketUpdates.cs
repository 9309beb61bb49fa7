/*
 * Runs the background loop that keeps the cached patron tickets in step with the POS and the
 * cloud. TaskAsync builds the cache once, waits while the POS plugin is not running, refreshes the
 * fee-configuration flags, and then either rebuilds the cache under DataCacheManager.LOCK or calls
 * CheckPatronTicketsForUpdate. That pass takes each ticket's own lock, reads the live POS check,
 * and removes, completes, reassigns or pushes the ticket to the cloud. All shared state lives in
 * DataCacheManager's static fields, which other threads also touch. CloseTicket and
 * IsMiveZoFeeConfigured are helpers that call the cloud API and the plugin.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json;
using NLog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Plugins;
using MiveZo.Core;
using System.Runtime.InteropServices;
using Topshelf.HostConfigurators;
using MiveZo.Core.Models;
using MiveZo.LWBrainProxy;
using System.Runtime.CompilerServices;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.Connections;
using Microsoft.AspNetCore.Http.Connections;
using System.Diagnostics;
using MiveZo.LWBrainProxy.Models;
using System.Timers;
using static MiveZo.Core.Utilities;

namespace MiveZo.LWBrain
{
	partial class PatronTicketManager : IDisposable
	{
        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

		private static System.Threading.Timer SignalRHealthCheckTimer = null;

		/// <summary>
		/// Patrons and tickets polling loop
		/// </summary>
		/// <returns></returns>
		private async Task TaskAsync(CancellationToken ServiceToken)
		{
            Log.Debug(" Start PatronTicketManager Task ".PadBoth(CoreConstants.DEBUG_WIDTH, '='));

            // waitingForPosFlag keeps the "waiting" message to one line per POS outage.
            // retryCacheResync stops the empty-cache handling from repeating on every cycle.
            // doInitCache makes the cache initialisation run once per loop start.
            bool waitingForPosFlag = false;
            bool retryCacheResync = false;
            bool doInitCache = true;

            Log.Debug("Entering the POS tickets polling thread");
            while (true)
            {
                // A cancelled token ends the loop here, or in the Wait at the bottom of the loop,
                // because that Wait sits outside the try and its exception leaves the method.
                ServiceToken.ThrowIfCancellationRequested();
                try
                {
                    if (doInitCache)
                    {
                        await InitPatronTicketsCache();
                        if (PluginManagerClass.Plugin.IsRunning())
                        {
                            BrainPosUtil.SynchronizePosData(true);
                        }
                        else
                            Log.Debug("POS Plugin reported that it's not running");
                        // doInitCache is cleared only after initialisation succeeds. If
                        // InitPatronTicketsCache throws, the catch logs it and the next cycle
                        // tries again.
                        doInitCache = false;
                    }

                    // if the pos driver is not started, just go wait for it to start
                    if (!PluginManagerClass.Plugin.IsRunning())
                    {
                        if (!waitingForPosFlag)
                        {
                            Log.Info("Waiting for POS to start...");
                            waitingForPosFlag = true; // display once
                        }
                        // This Wait is inside the try, so a cancellation during it is logged by
                        // the general catch. The delay at the bottom then throws again at once,
                        // because the token is already cancelled.
                        Task.Delay(TimeSpan.FromSeconds(10), ServiceToken).Wait();
                        continue;
                    }
                    waitingForPosFlag = false;

                    // Checks if MiveZo Fee is configured in the POS
                    var ecFeeStatus = DataCacheManager.posConfigOK;
                    DataCacheManager.posConfigOK = IsMiveZoFeeConfigured();
                    DataCacheManager.posConfigChanged = !ecFeeStatus.Equals(DataCacheManager.posConfigOK);
                    if (DataCacheManager.posConfigChanged)
                        Log.Info($"MiveZo Rewards Club Fee is configured in the POS: {DataCacheManager.posConfigOK}");

                    // With an invalid venue nothing is synced, and the warning repeats on every
                    // cycle until the venue becomes valid.
                    if (BrainPosUtil.IsVenueValid())
                    {
                        if (DataCacheManager.forceUpdatePatrons)
                        {
                            // lockTaken is passed by ref so that the finally block exits the
                            // monitor only if Enter really acquired it. Enter blocks until other
                            // holders of DataCacheManager.LOCK release it.
                            bool lockTaken = false;
                            try
                            {
                                Log.Debug("Trying to acquire PatronTicketCache lock  to re-instantiate patron ticket cache");
                                Monitor.Enter(DataCacheManager.LOCK, ref lockTaken);
                                Log.Debug("PatronTicketCache lock is acquired in PTM to re-instantiate patron ticket cache");
                                SyncPatronTicketsCache();
                                // Both flags are reset together, so a forced rebuild also re-arms
                                // the empty-cache handling below.
                                DataCacheManager.forceUpdatePatrons = false;
                                retryCacheResync = false;
                            }
                            finally
                            {
                                if (lockTaken)
                                    Monitor.Exit(DataCacheManager.LOCK);
                                Log.Debug("PatronTicketCache lock is released");
                            }
                        }
                        else if (DataCacheManager.PatronTicketsCache != null && !DataCacheManager.PatronTicketsCache.IsEmpty)
                        {
                            retryCacheResync = false;
                            // The pass returns true only when at least one assignment was removed
                            // at the POS. That result is passed straight to SynchronizePosData.
                            BrainPosUtil.SynchronizePosData(CheckPatronTicketsForUpdate());
                        }
                        else
                        {
                            // The first cycle that finds the cache empty logs the fact and, where
                            // supported, turns off API access. After that the branch stays silent
                            // until a non-empty cache or a forced rebuild clears retryCacheResync.
                            if (!retryCacheResync)
                            {
                                Log.Debug("Patron tickets cache is either empty or null. Skip check procedure.");
                                if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.CanInactivateApiAccess))
                                    PluginManagerClass.Plugin.InactivateApiAccess();
                                retryCacheResync = true;
                            }
                        }
                    }
                    else
                        Log.Warn($"Venue is inactive, status - {GlobalSettings.VenueStatusId}, active flag - {GlobalSettings.Active}");
                }
                catch (Exception ex)
                {
                    // Any failure in one cycle is logged, and the loop goes on after the normal
                    // delay.
                    Log.Error(ex, "payments loop error");
                }

                // PollForPaymentsDelay is read in seconds on every cycle, so a changed setting
                // takes effect on the next wait.
                Task.Delay(TimeSpan.FromSeconds(GlobalSettings.PollForPaymentsDelay), ServiceToken).Wait();
            }
        }

        /// <summary>
        /// Returns true when at least one ticket's POS assignment was removed and its cache entry
        /// dropped. Tickets that are skipped or fail stay in the cache and are retried on the next
        /// pass.
        /// </summary>
        private bool CheckPatronTicketsForUpdate()
        {
            bool dirty = false;
            // The POS grouping is built once per pass and shared by the split check of every
            // ticket. It is empty when the plugin lacks SPLIT_VIDEO.
            Dictionary<string, HashSet<OpenTicket>> groupedTickets = GetTicketsGroupedByPatron();

            foreach (var kv in DataCacheManager.PatronTicketsCache)
            {
                var patronDirty = false;
	            
				Log.Debug($"Check PatronTicket : {kv.Value}");
				var pt = kv.Value;

				// In case pos no longer has ticket for this patron (patrontickets)
				// only the rows with QuickPayStatusId != -1 would remain in db after this point
				// Remove the row if POS no longer has tab for this patron
				// Also, even when POS has tab for it, the venueQuickpayId will be null when
				// patron is removed from express checkout from the tablet. 
				if(pt.posTicket == null || string.IsNullOrWhiteSpace(pt.venue_quickpay_id) || !PluginManagerClass.Plugin.IsRunning())
				{
					if (string.Equals(pt.quickpay_status, QuickPayStatus.Status(-1)))
					{
						DataCacheManager.removePatronTicket(pt);
					}
					continue;
				}
				
				// Try lock the PatronTicket          
				bool patronTicketTaken = Monitor.TryEnter(pt._lock);
				try
                {
					if (!patronTicketTaken)
					{
						Log.Debug($"Couldn't acquire lock from patronTicket : {pt}. Skipping it in this iteration");
						continue;
					}
					Log.Debug("Patron ticket lock is acquired, continue patronTicket analysis");
					
					// Skip POS ticket if it's external and has checks split
					if (isPosCheckSplit(pt, groupedTickets))
					{
						continue;
					}

					// Under Status(1) the cache entry is dropped and dirty is set only when the
					// POS removal succeeds. If it fails, the entry stays and is retried.
					if (pt.quickpay_status == QuickPayStatus.Status(1))
					{
						// try to remove this patron quickpay visit at POS
						if(BrainPosUtil.RemovePatronTicketAssignment(PluginManagerClass.Plugin.GetManagerId(), pt.posTicket, pt.patronId, pt.venue_quickpay_id))
						{
							DataCacheManager.removePatronTicket(pt);
							dirty = true;
						}
						continue;
					}

					// when we get ticket by id, we pass intended assigned patronId to service
					// if current assigned patronId is different from intended one, service tries to replace assigned patron
					var posCheck = BrainPosUtil.GetOrderedTicketDetails(PluginManagerClass.Plugin.GetManagerId(), pt.posTicket, pt.patronId);
                    patronDirty = false;
                    // validateTicketDetails may replace posCheck through ref and sets patronDirty.
                    // On failure, the entry is removed only when patronDirty is true; otherwise it
                    // is only skipped.
                    if (!validateTicketDetails(ref posCheck, pt, ref patronDirty))
						{
							if (patronDirty)
								DataCacheManager.removePatronTicket(pt);
							continue;
						}

					// we want to set this visit as closed anyway in any case (dues paid or not)
					// this allow us to filter only closed visits each cache sync cycle
					if (pt.quickpay_status == QuickPayStatus.Status(5))
					{
						BrainPosUtil.TryCompleteTicket(pt, posCheck, false);
						continue;
					}

					// if we see the patronId different from we had for this visit - we reassign new one
					if (pt.posTicketDetails != null && !string.Equals(pt.posTicketDetails.pos_customer_id, posCheck.pos_customer_id)) // different pos_customer_id
                    {
	                    if (string.Equals(posCheck.pos_customer_id, "0") || string.IsNullOrWhiteSpace(posCheck.pos_customer_id)) // no external patron attached
	                    {
		                    var customer_id = "";

		                    if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.UsesCustomerMapping))
		                    {
                                // When the check has no server_id, the plugin's manager id is used
                                // as the server for the mapping call.
                                customer_id = PluginManagerClass.Plugin.CreateCustomerMapping(string.IsNullOrWhiteSpace(posCheck.server_id) ? PluginManagerClass.Plugin.GetManagerId() : posCheck.server_id, pt);
                                // The MiveZo id replaces the ticket's customer id only when
                                // the ticket has none ("0" or blank) or already holds the same id.
                                // A different external customer is left in place.
                                if (string.Equals( customer_id, posCheck.pos_customer_id) || string.IsNullOrWhiteSpace(posCheck.pos_customer_id) || string.Equals(posCheck.pos_customer_id, "0"))
			                        posCheck.pos_customer_id = customer_id;
                                else
                                    Log.Debug("Customer IDs mismatch! Probably, external customer is already assigned to the ticket. MiveZo customer ID - "+ customer_id + ", POS customer ID - " + posCheck.pos_customer_id);
                                // The cached ticket keeps the mapped MiveZo id even when the POS
                                // ticket keeps a different customer.
                                pt.pos_customer_id = customer_id;
		                    }

		                    Log.Debug("".PadBoth(CoreConstants.BANNER_WIDTH, '+'));
		                    if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.UsesTicketAssignment))
		                    {
			                    Log.Debug($"Assign patron {pt.patronId} ({pt.firstName} {pt.lastName}) to Ticket {posCheck.ticket}");
			                    if (PluginManagerClass.Plugin.AssignPatronToTicket(posCheck.server_id, posCheck.ticket, pt, null))
			                    {
				                    if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.READ_ORDER_FIRST_ON_ASSIGN))
				                    {
					                    // The check is re-read so that posCheck reflects the
					                    // assignment just made before it is compared and synced
					                    // below.
					                    posCheck = BrainPosUtil.GetOrderedTicketDetails(PluginManagerClass.Plugin.GetManagerId(), pt.posTicket, pt.patronId);
				                    }
			                    }
			                    else
			                    {
				                    Log.Error($"The patron assignment is failed in POS plugin, retry procedure in the next cycle.");
				                    // A failed assignment leaves quickpay_status and the snapshot
				                    // unchanged, so the same branch runs again on the next pass.
				                    continue;
			                    }
		                    }

                            pt.customer_name = Utilities.JoinNames(pt.firstName, pt.lastName);
		                    
                            // Status(2) is set only after the assignment succeeded, or when the
                            // plugin does not use ticket assignment.
                            pt.quickpay_status = QuickPayStatus.Status(2);

                            Log.Debug("".PadBoth(CoreConstants.BANNER_WIDTH, '+'));
	                    }
                    }

					// sync of POS ticket data if changed - only when status is not beyond ASSIGNED
					if (TicketChanged(pt.posTicketDetails, posCheck) )
					{
						try
						{
							// this method updates posCheck server_id (of each not voided local item) (it's odd procedure, but seems to be very essential)
							if(BrainPosUtil.SynchronizeTicketWithCloud(posCheck, ref pt))
							{
								pt.posTicketDetails = posCheck;
							}
							else
							{
								Log.Warn("Couldn't sync order with cloud, keep the posTicketDetails as is to try sync in the next cycle");
							}
						}
						catch (Exception ex)
						{
							// The wrapped exception ends the whole pass, after the finally block
							// releases this ticket's lock. Later tickets wait for the next cycle,
							// and TaskAsync's catch logs the error without calling
							// SynchronizePosData.
							throw new Exception("Exception on ticket sync.", ex);
						}
					}
				}
				finally
				{
					if(patronTicketTaken)
						Monitor.Exit(pt._lock);
					Log.Debug("Patron ticket lock is released");
				}
            }
            return dirty;
        }

		/// <summary>
		/// Returns SummaryOpenTickets grouped by external Patron (external Id attached in POS system) and Checks ID
		/// </summary>
		/// <returns></returns>
		private Dictionary<string, HashSet<OpenTicket>> GetTicketsGroupedByPatron()
		{
			// Without SPLIT_VIDEO this stays empty, and no open tickets are fetched from the
			// plugin.
			var patronTicketGroups = new Dictionary<string, HashSet<OpenTicket>>();

			if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.SPLIT_VIDEO))
			{
				var posOrders = PluginManagerClass.Plugin.GetOpenTickets(true);
				foreach (var order in posOrders.ticketSummaryList)
				{
					string patronGroupKey = GetTicketGroupKey(order.customer_name, order.pos_customer_id, order.PosTicket.GetDisplayCheckID());

					if (!patronTicketGroups.ContainsKey(patronGroupKey))
						patronTicketGroups[patronGroupKey] = new HashSet<OpenTicket>();

					// Tickets with the same key share one set. For example, two checks that both
					// map to customer "42" end up under key "42".
					patronTicketGroups[patronGroupKey].Add(order);
				}

				// The whole grouping is joined into one debug entry, with one line per key.
				Log.Debug("Result ticket list grouped by assigned patrons: {\n" +
						  string.Join(Environment.NewLine,
									  patronTicketGroups
										  .Select(kv => "[" + kv.Key + "] = (" + string.Join("; ", kv.Value)).ToArray()
							          ) +
						  ") }");
			}

			return patronTicketGroups;
		}

		/// <summary>
		/// Picks the grouping key in this order: the POS customer id under customer mapping, then
		/// the customer name, then the ticket id. For example, ("Ann Lee", "42") gives "42" with
		/// mapping and "Ann Lee" without it, while ("-", "0") gives the ticket id.
		/// </summary>
		private string GetTicketGroupKey(string customer_name, string pos_customer_id, string ticket_id)
		{
			string key = customer_name;

			if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.UsesCustomerMapping) && !String.IsNullOrWhiteSpace(pos_customer_id) && !"0".Equals(pos_customer_id))
				key = pos_customer_id;

			if (String.IsNullOrWhiteSpace(key) || "-".Equals(key.Trim())) key = ticket_id;
			
			return key;
		}
		
		/// <summary>
		/// The checks run in a fixed order. A null current ticket returns false before the cached
		/// ticket is read, so two nulls count as unchanged. An empty cached item list always counts
		/// as changed.
		/// </summary>
		private bool TicketChanged(TicketDetails cachedTicket, TicketDetails currentTicket)
		{
			if (cachedTicket == null && currentTicket != null)
			{
				return true;
			}

			if (currentTicket == null)
				return false;

			if (cachedTicket.order_items == null || cachedTicket.order_items.Count == 0)
			{
				return true;
			}
			
			// A cached payment list that is null while the live one has payments counts as a
			// change. A null live list against a non-null cached list is caught by the check
			// below.
			if (cachedTicket.payment_items == null && currentTicket.payment_items != null && currentTicket.payment_items.Count > 0)
			{
				return true;
			}

			// SequenceEqual compares the items pairwise with Equals, so a reordering also counts
			// as a change.
			if (!cachedTicket.order_items.SequenceEqual(currentTicket.order_items))
			{
				return true;
			}

			if (cachedTicket.payment_items != null && (currentTicket.payment_items == null || !cachedTicket.payment_items.SequenceEqual(currentTicket.payment_items)))
			{
				return true;
			}

			if (cachedTicket.closed != currentTicket.closed 
				|| cachedTicket.splitted != currentTicket.splitted 
				|| cachedTicket.voided != currentTicket.voided)
			{
				return true;
			}

			// The ticket identifier is compared only for plugins whose table id can change after a
			// rename.
			if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.CanChangeTableIdAfterRename) && !object.Equals(cachedTicket.ticket, currentTicket.ticket))
				return true;

			return false;
		}

		/// <summary>
		/// Marks the order closed in the cloud by setting its quickpay state to Status(6). Returns
		/// true when the API call returned a non-null result, and false when it returned null or
		/// any exception was caught and logged.
		/// </summary>
		private bool CloseTicket(PatronTicket pt)
		{
			bool synced = false;

			try
			{
				//mark order closed in cloud
				if (PosApi.callPosAPi("orders/" + pt.posTicket.GetDisplayCheckID() + "/quickpay/" + pt.venue_quickpay_id, "patch", new { state = QuickPayStatus.Status(6) }) != null)
				{
					synced = true;

					if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.OPEN_SESS_WITH_PATRON) || PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.OPEN_SESS_WITHOUT_PATRON))
					{
						// Each notification gets a fresh GUID, which also appears in the log so
						// that it can be matched on the proxy side.
						Guid uuid = Guid.NewGuid();
						ProxyManager.responseQueue.Enqueue(
							new Notification("PROXY_PATRON_UPDATES", uuid));
						Log.Info($"Queue proxy notification: PROXY_PATRON_UPDATES, UUID: {uuid}");
					}
				}
				else
				{
					Log.Warn($"Couldn't set the order {pt.posTicket} as closed in the cloud");
				}
			}
			catch (Exception e)
			{
				Log.Error(e, "Cannot mark order closed " + pt.posTicket);
			}

			return synced;
		}

		/// <summary>
		/// Reports true without asking the POS when the fee is disabled, has no service-charge
		/// name, or the plugin cannot verify items. Only otherwise does the plugin's VerifyItem
		/// decide.
		/// </summary>
		public bool IsMiveZoFeeConfigured()
		{
			if (GlobalSettings.venue_ec_charge_enabled && !string.IsNullOrWhiteSpace(GlobalSettings.ServiceChargeName) &&
			    PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.CanVerifyItem))
			{
				// The probe is a single service-charge item priced at ec_fee with zero tax. It is
				// passed by ref, so the plugin may change it, but only the boolean result is kept.
				var orderItem = new OrderItem()
				{
					Type = OrderItem.TicketItemType.ServiceChargeItemType,
					Name = GlobalSettings.ServiceChargeName,
					Description = CoreConstants.ECFeeDescription,
					ItemPrice = GlobalSettings.ec_fee,
					Quantity = 1,
					TotalTax = 0
				};
				return PluginManagerClass.Plugin.VerifyItem(PluginManagerClass.Plugin.GetManagerId(),
					ref orderItem);
			}
			return true;
		}
    }//end class
}
