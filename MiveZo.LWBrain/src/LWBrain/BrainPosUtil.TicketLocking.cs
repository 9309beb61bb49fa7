/*
 * Static helpers that move a point-of-sale ticket through its lock, unlock and use steps according
 * to the POS mode, plus a check on whether a patron's ticket is already past the point where
 * useTicket should touch it. Each operation calls the ticket's own method and then re-reads
 * ticket_status to confirm the ticket reached the expected state. Any failed call, unexpected
 * status or unset posConfigOK in Single or Multi mode gives false. Single mode binds the ticket
 * method at runtime through dynamic. Multi and Global mode require the ticket to be a
 * PosTicketList.
 */
using MiveZo.Core;
using MiveZo.Core.Enums;
using MiveZo.Core.Models;
using MiveZo.LWBrain.Utils;
using MiveZo.LWBrain.Utils.PosIntegration;
using Newtonsoft.Json;
using System;

namespace MiveZo.LWBrain
{
    partial class BrainPosUtil
    {
        /// <summary>
        /// Check if the ticket is not eligible for useTicket to mark the ticket complete
        /// </summary>
        public static bool useTicketSkipProblem(PatronTicket patronTicket)
        {
            IPosTicket posTicket = patronTicket.posTicket;

            // A missing POS ticket counts as not skipped, so the caller goes on with useTicket.
            if (posTicket == null)
            {
                return false;
            }

            // Appending an empty string gives a non-null string even when ticket_status is null,
            // so the Equals calls below cannot throw.
            string posTicketStatus = posTicket.ticket_status + "";

            // True only for these five statuses; OPEN or any other value returns false.
            return posTicketStatus.Equals(TicketStatus.SCANNED)
                || posTicketStatus.Equals(TicketStatus.USED)
                || posTicketStatus.Equals(TicketStatus.VOID)
                || posTicketStatus.Equals(TicketStatus.LOCKED)
                || posTicketStatus.Equals(TicketStatus.INVALID);
        }

        public static bool LockTicket(PosMode posMode, IPosTicket posTicket, string userToken, string eventId)
        {
            switch (posMode)
            {
                case PosMode.Single:
                {
                    if (DataCacheManager.posConfigOK)
                    {
                        // The call is bound to the concrete ticket type at runtime, so that type
                        // must expose a lockTicket taking these two arguments or the runtime
                        // binder throws.
                        dynamic delegateTicket = posTicket;

                        if (!delegateTicket.lockTicket(userToken, eventId))
                        {
                            return false;
                        }

                        // In Single mode a ticket that reports USED after locking is accepted as a
                        // success; otherwise it must now be LOCKED.
                        if (posTicket.ticket_status == TicketStatus.USED)
                        {
                            return true;
                        }

                        if (posTicket.ticket_status != TicketStatus.LOCKED)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                } break;

                case PosMode.Multi:
                {
                    if (DataCacheManager.posConfigOK)
                    {
                        // The ticket must be a PosTicketList here, since as yields null for any
                        // other type and the next call would then throw.
                        PosTicketList posTicketList = posTicket as PosTicketList;

                        if (!posTicketList.lockTicket(userToken, eventId))
                        {
                            return false;
                        }

                        if (posTicket.ticket_status != TicketStatus.LOCKED)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                } break;

                // Global mode does not consult posConfigOK before locking.
                case PosMode.Global:
                {
                        PosTicketList posTicketList = posTicket as PosTicketList;

                        if (!posTicketList.lockTicket(userToken, eventId))
                        {
                            return false;
                        }

                        if (posTicket.ticket_status != TicketStatus.LOCKED)
                        {
                            return false;
                        }
                } break;

                // Any other mode leaves the ticket untouched and falls through to return true.
                default:
                {
                } break;
            }

            return true;
        }

        /// <summary>
        /// Mirrors LockTicket, but success requires the ticket to read OPEN afterwards in every
        /// handled mode, with no USED exception.
        /// </summary>
        public static bool UnlockTicket(PosMode posMode, IPosTicket posTicket, string userToken, string eventId)
        {
            switch (posMode)
            {
                case PosMode.Single:
                {
                    if (DataCacheManager.posConfigOK)
                    {
                        dynamic delegateTicket = posTicket;

                        if (!delegateTicket.unlockTicket(userToken, eventId))
                        {
                            return false;
                        }

                        if (posTicket.ticket_status != TicketStatus.OPEN)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                } break;

                case PosMode.Multi:
                {
                    if (DataCacheManager.posConfigOK)
                    {
                        PosTicketList posTicketList = posTicket as PosTicketList;

                        if (!posTicketList.unlockTicket(userToken, eventId))
                        {
                            return false;
                        }

                        if (posTicket.ticket_status != TicketStatus.OPEN)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                } break;

                case PosMode.Global:
                {
                        PosTicketList posTicketList = posTicket as PosTicketList;

                        if (!posTicketList.unlockTicket(userToken, eventId))
                        {
                            return false;
                        }

                        if (posTicket.ticket_status != TicketStatus.OPEN)
                        {
                            return false;
                        }
                } break;

                default:
                {
                } break;
            }

            return true;
        }

        /// <summary>
        /// Only Single mode calls the ticket; success there means the status now reads USED.
        /// </summary>
        public static bool UseTicket(PosMode posMode, IPosTicket posTicket, string userToken, string eventId)
        {
            switch (posMode)
            {
                case PosMode.Single:
                {
                    if (DataCacheManager.posConfigOK)
                    {
                        dynamic delegateTicket = posTicket;

                        if (!delegateTicket.useTicket(userToken, eventId))
                        {
                            return false;
                        }

                        if (posTicket.ticket_status != TicketStatus.USED)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                } break;

                // Multi, Global and any other mode make no call and return true.
                case PosMode.Multi:
                {
                } break;

                case PosMode.Global:
                {
                } break;

                default:
                {
                } break;
            }

            return true;
        }
    }
}
