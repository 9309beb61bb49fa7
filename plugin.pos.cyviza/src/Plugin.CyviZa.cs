/*
 * Connects the host's POS controller interface to a point-of-sale web service reached through
 * DDWebService. Each operation builds a request, stamps it with client software details and a
 * unique request ID, sends one service call and checks SUCCESS. Menus, charges, discounts, menu
 * items and taxes are cached in a static DDConfig. A background loop refills that cache whenever
 * ForceConfigUpdate is set, and lookups read it by matching names case-insensitively. Ticket reads
 * export one check, turn its orders and receipts into TicketDetails and share the counted taxes
 * out across seats. All settings, the cache and the update task are static, so every controller
 * instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using NLog;

using MiveZo.Core;
using MiveZo.Core.Models;
using static MiveZo.Core.Utilities;
using Plugins.DDPosApi;

namespace Plugins
{
  public class CyviZaController : IPosController, IDisposable
  {
    /// <summary>
    /// Public instance field that HasPosFeature searches. Removing a flag here turns off that
    /// feature check for callers.
    /// </summary>
    public PosControllerConstants.PosFeature[] SupportedFeatures = { PosControllerConstants.PosFeature.READ_ORDER_FIRST_ON_ASSIGN,
                                                                     PosControllerConstants.PosFeature.UsesTicketAssignment,
                                                                     PosControllerConstants.PosFeature.REMOVE_PATRON_TICKET_ASSIGNMENT,
                                                                     PosControllerConstants.PosFeature.CanVerifyItem,
                                                                     PosControllerConstants.PosFeature.CanAddServiceCharge };
    public string Name => PluginConstants.PluginName;

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Assigned only by InitSettings. Methods that read GlobalSettings, such as reward tender
    /// matching and venue IDs, need InitSettings to have run first.
    /// </summary>
    private static MiveZoSettings GlobalSettings { get; set; }
    /// <summary>
    /// Loaded by InitSettings from the global settings' plugin section. GetManagerId,
    /// SettingsChanged and GetUpdateTimeout fail on null until then.
    /// </summary>
    private static PluginSettings Settings { get; set; }
    /// <summary>
    /// Static, so one value covers all instances. IsRunning, InitSettings and Dispose write it, and
    /// IsRunning returns it.
    /// </summary>
    private static bool apiActive = false;
    private static int MiveZoRewardItemID { get; set; } = 0;
    /// <summary>
    /// Counter behind DDRequestUniqueID. It is advanced atomically, so the first request ID ends in
    /// "-101".
    /// </summary>
    private static long uniqueid = 100;

    /// <summary>
    /// Written only through Interlocked: zeroed when a refresh is forced and set to the polling
    /// interval after each refresh completes.
    /// </summary>
    private static int UpdateTime = 0;
    /// <summary>
    /// Cache of exported menus shared by every instance. The background loop writes it, and the
    /// lookup methods read it inside a DDConfigLocker.
    /// </summary>
    private static CyviZaConfiguration DDConfig = new CyviZaConfiguration();
    private bool disposed = false;

    /// <summary>
    /// Refresh request flag. The update loop polls it about once a second, reloads the
    /// configuration and then clears it.
    /// </summary>
    public static bool ForceConfigUpdate = false;
    /// <summary>
    /// Static source whose token is captured once, at type initialisation, into CancelToken.
    /// StopUpdateTask cancels, disposes and nulls it.
    /// </summary>
    private static CancellationTokenSource UpdateCTS = new CancellationTokenSource();
    private static CancellationToken CancelToken = UpdateCTS.Token;
    /// <summary>
    /// Null means no update loop has been started. StartUpdateTask launches a loop only while this
    /// is null.
    /// </summary>
    private static Task UpdateTask = null;

    /// <summary>
    /// Dispose method to end Task when Plugin is no longer used
    /// </summary>
    public void Dispose()
    {
      // Runs the full cleanup and then suppresses the finalizer, because nothing remains for it to
      // do.
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose method to end Task when Plugin is no longer used
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // Makes repeated Dispose calls no-ops.
      if (disposed)
        return;
      if (disposing)
      {
        // Only an explicit Dispose cancels the update loop and waits for it. The finalizer path
        // skips this and only clears apiActive.
        StopUpdateTask();
      }
      // apiActive is static, so disposing any instance marks the API inactive for all of them.
      apiActive = false;
      disposed = true;
    }

    /// <summary>
    /// Finalizer, marks the API as inactive when Plugin is collected
    /// </summary>
    ~CyviZaController()
    {
      Dispose(false);
    }

    private CODEVERSION DDRequestClientSoftware()
    {
      // Attached to every request. The code and API versions are fixed strings, and a null product
      // name is sent as an empty string.
      CODEVERSION ddRCS = new CODEVERSION
      {
        SOFTWARENAME = CoreConstants.ProductName ?? "",
        SOFTWARECODEVERSION = "3.3",
        SOFTWAREAPIVERSION = "2"
      };

      return ddRCS;
    }

    private string DDRequestUniqueID()
    {
      // Combines local-time ticks with the atomically incremented counter, for example
      // "<ticks>-101". Two calls within the same tick still get different IDs.
      string uniqueTransID = $"{DateTime.Now.Ticks}-{Interlocked.Increment(ref uniqueid)}";
      return uniqueTransID;
    }

    public bool HasPosFeature(PosControllerConstants.PosFeature Feature)
    {
      return SupportedFeatures.Contains(Feature);
    }

    public string GetManagerId()
    {
      // Throws if InitSettings has not loaded Settings yet.
      return Settings.ManagerId;
    }

    public DDWebService GetPosApi()
    {
      // A new client is built for each call. Any exception during construction is swallowed and
      // reported as null, so callers test for null instead of catching.
      try
      {
        return new DDWebService();
      }
      catch
      {
      }

      return null;
    }

    public bool IsRunning()
    {
      // The response object is replaced by the service call. It exists only so the variable is
      // never unassigned.
      SERVICESTATUSREQUESTTYPE dd_service_status_request_type = new SERVICESTATUSREQUESTTYPE();
      SERVICESTATUSRESPONSETYPE dd_service_status_response_type = new SERVICESTATUSRESPONSETYPE();
      DDWebService posAPI = GetPosApi();

      if (posAPI != null)
      {
        try
        {
          dd_service_status_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
          dd_service_status_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
          dd_service_status_response_type = posAPI.SERVICESTATUS(dd_service_status_request_type);
          // The service counts as reachable when the call succeeds. It also counts when it fails
          // but its first result carries code 31000.
          if (dd_service_status_response_type.SUCCESS || (dd_service_status_response_type.RESULTS[0].CODE == 31000))
          {
            // Only on the change from inactive to active: the service version is logged once and
            // the update task is started. Later successful calls skip this block.
            if (!apiActive)
            {
              Log.Debug(dd_service_status_response_type.CYVIZA.SOFTWARENAME + ", Version: " + dd_service_status_response_type.CYVIZA.SOFTWARECODEVERSION + ", API Version: " + dd_service_status_response_type.CYVIZA.SOFTWAREAPIVERSION);

              // Activation depends on StartUpdateTask. The API stays inactive if waiting for the
              // first configuration load fails.
              apiActive = StartUpdateTask();
            }
          }
          else
          {
            apiActive = false;
          }
        }
        catch (Exception e)
        {
          // Any exception, including missing response fields, leaves the API marked inactive.
          Log.Error($"Failed - {e}");
          apiActive = false;
        }
      }
      else
      {
        apiActive = false;
      }

      return apiActive;
    }

    private bool StartUpdateTask()
    {
      // Force Config Update
      ForceConfigUpdate = true;
      // Zeroed so the value no longer shows a pending interval. The loop sets it again after its
      // next refresh.
      Interlocked.Exchange(ref UpdateTime, 0);
      // Only the first call launches the loop and waits for the first configuration load. Later
      // calls only flag a refresh and return true.
      if (UpdateTask == null)
      {
        Log.Debug("Starting Config Update Thread");
        UpdateTask = Task.Run(() => { UpdateTaskThread(CancelToken); });
        // Blocks until DDConfig reports its first configuration, or until the token is cancelled.
        // On false, UpdateTask stays assigned, so a later call neither restarts the loop nor waits
        // again.
        if (!DDConfig.WaitInitConfig(CancelToken))
        {
          return false;
        }
      }

      return true;
    }

    private void StopUpdateTask()
    {
      // Guarded on the source because it is nulled below, which makes a second call a no-op.
      if (UpdateCTS != null)
      {
        Log.Debug("Stopping Config Update Thread");
        // Cancelling wakes the loop's WaitOne early. Waiting for the task before disposing the
        // source ensures the loop has exited before its token's source is gone.
        UpdateCTS.Cancel();
        UpdateTask?.Wait();
        UpdateTask = null;
        UpdateCTS.Dispose();
        UpdateCTS = null;
      }
    }

    private int GetUpdateTimeout()
    {
      // Throws if ConfigurationPolling cannot be converted to an int.
      return Convert.ToInt32(Settings.ConfigurationPolling);
    }

    private void UpdateTaskThread(CancellationToken CancelToken)
    {
      Log.Debug("UpdateTask: Started");
      // The token is checked once per pass, so cancellation ends the loop at the latest after the
      // current refresh finishes.
      while (!CancelToken.IsCancellationRequested)
      {
        if (ForceConfigUpdate)
        {
          // A failed read returns null inside UpdateCurrentConfiguration, and the cached config is
          // kept.
          UpdateCurrentConfiguration();
          Interlocked.Exchange(ref UpdateTime, GetUpdateTimeout());
          // Cleared only after the refresh, so a request that arrives during the pass is treated
          // as handled by it.
          ForceConfigUpdate = false;
        }

        // Sleeps up to one second but returns at once on cancellation. A forced refresh is
        // therefore picked up within about a second.
        CancelToken.WaitHandle.WaitOne(1000);
      }
      Log.Debug("UpdateTask: Exiting");
    }

    private void UpdateCurrentConfiguration()
    {
      CONFIGINFO configInfo = ReadCurrentConfiguration();

      // Null means the read failed, and the previous cache is left as it was.
      if (configInfo != null)
      {
        DDConfig.UpdateConfig(configInfo);
      }
    }

    /// <summary>
    /// Returns null when there is no client, when the menu list request fails or when an exception
    /// is thrown, so the cached config is kept. Menus that fail to export are skipped, so the cache
    /// can hold only some of the menus.
    /// </summary>
    private CONFIGINFO ReadCurrentConfiguration()
    {
      CONFIGINFO configInfo = new CONFIGINFO();

      Log.Debug("ReadCurrentConfiguration: reading configuration info");

      DDWebService posAPI = GetPosApi();

      if (posAPI == null)
      {
        Log.Debug("Failed to obtain DDWebService POS API context");
        return null;
      }

      try
      {
        MENUEXPORTLISTREQUESTTYPE dd_menu_export_list_request_type = new MENUEXPORTLISTREQUESTTYPE();
        MENUEXPORTLISTRESPONSETYPE dd_menu_export_list_response_type = new MENUEXPORTLISTRESPONSETYPE();

        dd_menu_export_list_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
        dd_menu_export_list_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
        // Fetches only the list of menu export names. Each menu's content is requested separately
        // below.
        dd_menu_export_list_response_type = posAPI.MENUEXPORTLIST(dd_menu_export_list_request_type);

        if (!dd_menu_export_list_response_type.SUCCESS)
        {
          Log.Error("ReadCurrentConfiguration: Failed to get menu list (" + dd_menu_export_list_response_type.RESULTS[0].Value + ")");
          return null;
        }

        // One MENUEXPORT request per name, each with its own unique request ID, asking for the
        // full menu.
        foreach (string sName in dd_menu_export_list_response_type.MENUEXPORTNAMES)
        {
          MENUEXPORTREQUESTTYPE dd_menu_export_request_type = new MENUEXPORTREQUESTTYPE();
          MENUEXPORTRESPONSETYPE dd_menu_export_response_type = new MENUEXPORTRESPONSETYPE();

          dd_menu_export_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
          dd_menu_export_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
          dd_menu_export_request_type.MENUEXPORTNAME = sName;
          dd_menu_export_request_type.MENUEXPORTTYPE = MenuType.MenuFull;
          dd_menu_export_response_type = posAPI.MENUEXPORT(dd_menu_export_request_type);

          if (!dd_menu_export_response_type.SUCCESS)
          {
            Log.Error("ReadCurrentConfiguration: Could not read menu (" + sName + ")");
            continue;
          }
          // Only menus that exported successfully are added, in the order the list returned them.
          configInfo.Add(dd_menu_export_response_type);
        }
        return configInfo;
      }
      catch (Exception ex)
      {
        Log.Warn($"ReadCurrentConfiguration: An error occurred reading the configuration information: {ex}");
      }

      return null;
    }

    public bool SettingsChanged(dynamic json)
    {
      try
      {
        // Settings decides whether the new JSON changed anything. On true, a configuration reload
        // is flagged for the update loop.
        if (Settings.SettingsChanged(json))
        {
          ForceConfigUpdate = true;

          return true;
        }
      }
      catch (Exception e)
      {
        // A settings read that throws is reported as unchanged.
        Log.Warn($"SettingsChanged: An exception ocurred reading settings: {e}");
      }
      return false;
    }

    public bool InitSettings(MiveZoSettings globalSettings)
    {
      // Assume not running until we verify API connection
      apiActive = false;

      // Both settings objects are static, so this call reconfigures every instance.
      GlobalSettings = globalSettings;
      Settings = PluginSettings.LoadSettings(globalSettings.PluginSettings);
      Log.Debug("Plugin Settings Loaded: ");
      Log.Debug(Newtonsoft.Json.JsonConvert.SerializeObject(Settings));

      // Only checks that a client object can be built. No request is sent here.
      if (GetPosApi() == null)
      {
        Log.Error("Unable to initialize DDWebService().");
        return false;
      }

      // The result is ignored, so InitSettings returns true even if the first configuration load
      // times out. apiActive stays false until IsRunning succeeds.
      StartUpdateTask();

      return true;
    }

    public Users GetLoggedInUsers(OpenTickets tickets)
    {
      STAFFEXPORTREQUESTTYPE dd_staff_export_request_type = new STAFFEXPORTREQUESTTYPE();
      STAFFEXPORTRESPONSETYPE dd_staff_export_response_type = new STAFFEXPORTRESPONSETYPE();
      Users userList = new Users();

      // Returns an empty list when no client can be built or the staff export fails.
      DDWebService posAPI = GetPosApi();
      if (posAPI == null)
        return userList;

      dd_staff_export_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
      dd_staff_export_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
      dd_staff_export_response_type = posAPI.STAFFEXPORT(dd_staff_export_request_type);
      if (dd_staff_export_response_type.SUCCESS)
      {
        // Every employee in the staff export becomes a User, with the numeric ID turned into a
        // string.
        foreach (STAFFDATA staffData in dd_staff_export_response_type.EMPLOYEES)
        {
          userList.Add(new User
          {
            FirstName = staffData.FIRSTNAME,
            LastName = staffData.LASTNAME,
            UserId = staffData.ID.ToString(),
            UserName = staffData.POSNAME
          });
        }
      }
      return userList;
    }

    public User GetEmployee(int id)
    {
      STAFFEXPORTREQUESTTYPE dd_staff_export_request_type = new STAFFEXPORTREQUESTTYPE();
      STAFFEXPORTRESPONSETYPE dd_staff_export_response_type = new STAFFEXPORTRESPONSETYPE();

      // Fetches the whole staff export and scans it. The result is null when there is no client,
      // the export fails or no ID matches.
      DDWebService posAPI = GetPosApi();
      if (posAPI == null)
        return null;

      dd_staff_export_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
      dd_staff_export_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
      dd_staff_export_response_type = posAPI.STAFFEXPORT(dd_staff_export_request_type);
      if (dd_staff_export_response_type.SUCCESS)
      {
        foreach (STAFFDATA staffData in dd_staff_export_response_type.EMPLOYEES)
        {
          // The first employee with this ID wins.
          if (staffData.ID == id)
          {
            return new User
            {
              FirstName = staffData.FIRSTNAME,
              LastName = staffData.LASTNAME,
              UserId = staffData.ID.ToString(),
              UserName = staffData.POSNAME
            };
          }
        }
      }
      return null;
    }

    private IMPORTCHARGE GetServiceCharge(OrderItem item, bool AddItem)
    {
      try
      {
        // The cached config is read inside a DDConfigLocker that the using block disposes on every
        // exit, including the early return.
        using (DDConfigLocker cfg = new DDConfigLocker(DDConfig))
        {
          foreach (MENUEXPORTRESPONSETYPE menu in cfg.GetConfig())
          {
            foreach (CHARGE charge in menu.CHARGES)
            {
              // Matches the first charge, in any cached menu, whose description equals the item
              // name ignoring case. With a nonzero price, the price must lie within the charge's
              // minimum and maximum: for a 0–20 range, 25 is skipped and 12 matches. A zero price
              // skips the range test.
              if (charge.DESCRIPTION.ToLower().Equals(item.Name.ToLower()))
              {
                // Found match, but check adjustable cost is it suggested?
                if ((item.ItemPrice != 0 && charge.MAXIMUMCHARGE >= item.ItemPrice && charge.MINIMUMCHARGE <= item.ItemPrice) ||
                    (item.ItemPrice == 0))
                {
                  IMPORTCHARGE dd_import_charge = new IMPORTCHARGE();
                  dd_import_charge.CHARGE = new DDREFERENCE();
                  dd_import_charge.CHARGE.ID = charge.ID;
                  dd_import_charge.CHARGE.Value = charge.DESCRIPTION;
                  dd_import_charge.DETAIL = item.Description;
                  // The amount is the configured calculation amount, negated for a removal.
                  if (AddItem)
                    dd_import_charge.AMOUNT = charge.CALCULATIONAMOUNT;
                  else
                    dd_import_charge.AMOUNT = -charge.CALCULATIONAMOUNT;
                  Log.Debug($"GetServiceCharge: Found {item.Name}, id={dd_import_charge.CHARGE.ID}, Amount={dd_import_charge.AMOUNT}");
                  return dd_import_charge;
                }
              }
            }

            Log.Error("GetServiceCharge: Could not find service charge '" + item.Name + "' in POS.");
          }
        }

      }
      catch (Exception ex)
      {
        // Any exception, such as a null description or charge list, ends as null, which callers
        // treat as not found.
        Log.Warn($"GetServiceCharge: An error occurred reading the service charge '{item.Name}' (POS Offline?): {ex}");
      }

      return null;
    }

    private IMPORTDISCOUNT GetDiscount(OrderItem item, bool AddItem)
    {
      try
      {
        using (DDConfigLocker cfg = new DDConfigLocker(DDConfig))
        {
          foreach (MENUEXPORTRESPONSETYPE menu in cfg.GetConfig())
          {
            foreach (DISCOUNT discount in menu.DISCOUNTS)
            {
              // Same matching rule as GetServiceCharge, tested against the discount's minimum and
              // maximum range.
              if (discount.DESCRIPTION.ToLower().Equals(item.Name.ToLower()))
              {
                // Found match, but check adjustable cost is it suggested?
                if ((item.ItemPrice != 0 && discount.MAXIMUMDISCOUNT >= item.ItemPrice && discount.MINIMUMDISCOUNT <= item.ItemPrice) ||
                    (item.ItemPrice == 0))
                {
                  IMPORTDISCOUNT dd_import_discount = new IMPORTDISCOUNT();
                  dd_import_discount.DISCOUNT = new DDREFERENCE();
                  dd_import_discount.DISCOUNT.ID = discount.ID;
                  dd_import_discount.DISCOUNT.Value = discount.DESCRIPTION;
                  dd_import_discount.DETAIL = item.Description;
                  // Unlike the charge lookup, the amount is the item's own price. For example,
                  // 5.00 is sent as 5.00 for an add and -5.00 for a removal.
                  if (AddItem)
                    dd_import_discount.AMOUNT = item.ItemPrice;
                  else
                    dd_import_discount.AMOUNT = -item.ItemPrice;
                  Log.Debug($"GetDiscount: Found {item.Name}, id={dd_import_discount.DISCOUNT.ID}, Amount={dd_import_discount.AMOUNT}");

                  return dd_import_discount;
                }
              }
            }

            Log.Error("GetDiscount: Could not find discount '" + item.Name + "' in POS.");
          }
        }

      }
      catch (Exception ex)
      {
        Log.Warn($"GetDiscount: An error occurred reading the discount '{item.Name}' (POS Offline?): {ex}");
      }

      return null;
    }

    private IMPORTMENUITEM GetMenuItem(OrderItem item, int ItemLevel, bool bModifier, bool AddItem)
    {
      try
      {
        using (DDConfigLocker cfg = new DDConfigLocker(DDConfig))
        {
          foreach (MENUEXPORTRESPONSETYPE menu in cfg.GetConfig())
          {
            foreach (MENUITEM menuItem in menu.MENUITEMS)
            {
              // Needs three things to match: the description (ignoring case), the sales mode (menu
              // item, or modifier when bModifier is set) and, for a nonzero price, an exact price
              // match. A requested 3.50 against a menu price of 3.00 is skipped, while a price of
              // 0 matches any menu price.
              if (menuItem.DESCRIPTION.ToLower().Equals(item.Name.ToLower()))
              {
                if ((!bModifier && menuItem.SALESMODE == SalesMode.MenuItem) ||
                    (bModifier && menuItem.SALESMODE == SalesMode.Modifier))
                {
                  // Found match, but check adjustable price is it suggested?
                  if (((item.ItemPrice != 0) && (menuItem.ITEMPRICE.Equals(item.ItemPrice))) ||
                      (item.ItemPrice == 0))
                  {
                    IMPORTMENUITEM dd_import_menu_item = new IMPORTMENUITEM();
                    dd_import_menu_item.MENUITEM = new DDREFERENCE();
                    dd_import_menu_item.MENUITEM.ID = menuItem.ID;
                    // The request carries the menu's long description and menu price, not the
                    // item's own text or price.
                    dd_import_menu_item.DETAIL = menuItem.LONGDESCRIPTION;
                    dd_import_menu_item.ITEMLEVEL = ItemLevel;
                    dd_import_menu_item.MENUITEM.Value = menuItem.DESCRIPTION;
                    dd_import_menu_item.PRICE = menuItem.ITEMPRICE;
                    // Quantity carries the direction: 2 is sent as -2 for a removal.
                    if (AddItem)
                      dd_import_menu_item.QUANTITY = item.Quantity;
                    else
                      dd_import_menu_item.QUANTITY = -item.Quantity;
                    Log.Debug($"GetMenuItem: Found {item.Name}, id={dd_import_menu_item.MENUITEM.ID}, Amount={dd_import_menu_item.PRICE}");

                    return dd_import_menu_item;
                  }
                }
              }
            }

            Log.Error("GetMenuItem: Could not find menu item '" + item.Name + "' in POS.");
          }
        }
      }
      catch (Exception ex)
      {
        Log.Warn($"GetDiscount: An error occurred reading the menu item '{item.Name}' (POS Offline?): {ex}");
      }

      return null;
    }

    private CHECKEXPORTRESPONSETYPE ExportCheck(int ticketIndex)
    {
      CHECKEXPORTREQUESTTYPE dd_Check_Export_Request_Type = new CHECKEXPORTREQUESTTYPE();
      CHECKEXPORTRESPONSETYPE dd_Check_Export_Response_Type = new CHECKEXPORTRESPONSETYPE();

      DDWebService posAPI = GetPosApi();
      // When no client can be built, the new, unfilled response object is returned, and callers
      // still judge it by SUCCESS.
      if (posAPI != null)
      {
        dd_Check_Export_Request_Type.CLIENTSOFTWARE = DDRequestClientSoftware();
        dd_Check_Export_Request_Type.REQUESTUNIQUEID = DDRequestUniqueID();
        dd_Check_Export_Request_Type.CHECKNUMBER = ticketIndex;

        dd_Check_Export_Response_Type = posAPI.CHECKEXPORT(dd_Check_Export_Request_Type);
      }
      return dd_Check_Export_Response_Type;
    }

    private int GetServerFromTicket(int ticketId)
    {
      CHECKEXPORTRESPONSETYPE dd_check_export_response_type = new CHECKEXPORTRESPONSETYPE();
      dd_check_export_response_type = ExportCheck(ticketId);

      // Uses the server of the check's first order. Returns -1 when the export fails.
      if (dd_check_export_response_type.SUCCESS)
        return dd_check_export_response_type.ORDERS[0].SERVER.ID;

      Log.Error($"Failed to get server ID from ticket ({ticketId})");
      return -1;
    }

    private bool GetTaxInfo(int taxId, ref TAX tax)
    {
      // The first tax with this ID in any cached menu is returned through the ref parameter. When
      // none matches, the result is false and the parameter is left unchanged.
      using (DDConfigLocker cfg = new DDConfigLocker(DDConfig))
      {
        foreach (MENUEXPORTRESPONSETYPE menu in cfg.GetConfig())
        {
          foreach (TAX t in menu.TAXES)
          {
            if (t.ID == taxId)
            {
              tax = t;
              return true;
            }
          }
        }
      }
      return false;
    }

    public void AddMenuItemToList(List<IMPORTORDER> ItemList, OrderItem item, int ItemLevel, bool bModifier, bool bAddItem, int SeatIndex)
    {
      // When the parent is not found in the cached config, none of its modifiers are added either.
      var dd_import_item = GetMenuItem(item, ItemLevel, bModifier, bAddItem);
      if (dd_import_item != null)
      {
        dd_import_item.PERSON = new PERSONREFERENCE();
        // Every line in this subtree is tagged with the same seat and drawn as a whole topping.
        dd_import_item.PERSON.NUMBER = SeatIndex;
        dd_import_item.TOPPINGPART = ToppingPart.Whole;
        ItemList.Add(dd_import_item);
        // Depth first: each parent goes into the list before its own modifiers, and each modifier
        // is looked up as a modifier one level deeper. For example, a burger at level 0, cheese at
        // 1 and sauce on the cheese at 2.
        foreach (OrderItem mod in item.itemModifiers)
        {
          AddMenuItemToList(ItemList, mod, ItemLevel + 1, true, bAddItem, SeatIndex);
        }
      }
    }
    public bool AddOrRemoveTicketItem(string userId, IPosTicket ticket, OrderItem item, bool bAddItem)
    {

      try
      {
        // The cast throws for any other ticket type. The catch below turns that into false.
        CyviZaTicketIdentifier checkIdentify = (CyviZaTicketIdentifier)ticket;
        int ticketIndex = checkIdentify.checkId;
        int seatIndex = checkIdentify.seatIndex;
        CHECKIMPORTREQUESTTYPE dd_check_import_request_type = new CHECKIMPORTREQUESTTYPE();
        CHECKIMPORTRESPONSETYPE dd_check_import_response_type = new CHECKIMPORTRESPONSETYPE();
        dd_check_import_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
        dd_check_import_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
        dd_check_import_request_type.CHECKNUMBER = ticketIndex;
        dd_check_import_request_type.SERVER = new DDREFERENCE();
        // The check's current server ID and staff name are sent with the import, using the first
        // order's server.
        dd_check_import_request_type.SERVER.ID = GetServerFromTicket(ticketIndex);
        var emp = GetEmployee(dd_check_import_request_type.SERVER.ID);
        dd_check_import_request_type.SERVER.Value = JoinNames(emp.FirstName, emp.LastName);
        // FindOnly targets the existing check by number.
        dd_check_import_request_type.CHECKACCESS = CheckAccess.FindOnly;

        var ItemList = new List<IMPORTORDER>();
        if (item.Type == OrderItem.TicketItemType.MenuItemType)
        {
          AddMenuItemToList(ItemList, item, 0, false, bAddItem, seatIndex);
        }
        else if (item.Type == OrderItem.TicketItemType.ItemModifier)
        {
          // Expecting menu items to have modifiers in item list, not single modifiers
        }
        else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
        {
          IMPORTCHARGE dd_import_charge = GetServiceCharge(item, bAddItem);
          if (dd_import_charge == null)
          {
            return false;
          }
          // The amount from the config lookup is replaced with the item's own price, forced
          // positive for an add and negative for a removal.
          dd_import_charge.AMOUNT = item.ItemPrice;
          // Worked cases: a price of -4 on an add gives (true == true) and flips to 4; a price of
          // 4 on a removal gives (false == false) and flips to -4; a price of 4 on an add stays 4.
          if ((dd_import_charge.AMOUNT < 0) == bAddItem)
            dd_import_charge.AMOUNT = -dd_import_charge.AMOUNT;

          dd_import_charge.PERSON = new PERSONREFERENCE();
          dd_import_charge.PERSON.NUMBER = seatIndex;
          ItemList.Add(dd_import_charge);
        }
        else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
        {
          // The discount amount arrives already signed by GetDiscount for add or removal.
          IMPORTDISCOUNT dd_import_discount = GetDiscount(item, bAddItem);
          if (dd_import_discount == null)
          {
            return false;
          }
          dd_import_discount.PERSON = new PERSONREFERENCE();
          dd_import_discount.PERSON.NUMBER = seatIndex;
          ItemList.Add(dd_import_discount);
        }

        // The client is built only after the cached lookups, which need no client.
        DDWebService posAPI = GetPosApi();

        if (posAPI == null)
        {
          return false;
        }

        // Everything gathered above goes out in one CHECKIMPORT call.
        dd_check_import_request_type.ORDERS = ItemList.ToArray();

        dd_check_import_response_type = posAPI.CHECKIMPORT(dd_check_import_request_type);
        if (dd_check_import_response_type.SUCCESS)
        {
          Log.Info($"Successfully {(bAddItem ? "added" : "removed")} item to ticket: {ticket}!");
          return true;
        }

        Log.Error($"Failed to {(bAddItem ? "add" : "remove")} item {item.Name} ticket {ticket} ({dd_check_import_response_type.RESULTS[0]})");
      }
      catch (Exception e)
      {
        // Exceptions from the cast, the lookups or the service call all end as false.
        Log.Error($"Failed to {(bAddItem ? "add" : "remove")} item {item.Name} ticket {ticket} (Exception: {e})");
      }

      return false;
    }

    public string CreateCustomerMapping(string userId, PatronTicket patron)
    {
      // Customer mappings are not stored, so null is returned whatever the input.
      return null;
    }

    public string GetCustomerMapping(string userId, string patronId)
    {
      return null;
    }

    public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, dynamic> arguments)
    {
      try
      {
        // The cast throws for other ticket types. The catch reports that as false.
        CyviZaTicketIdentifier checkIdentify = (CyviZaTicketIdentifier)ticket;
        Log.Debug($"AssignPatronToTicket: assigning patron ID {patron.patronId} to ticket {ticket}");
        // obtain and save the EC patron's registered name of record, patch up ticket customer name later
        TicketDetails ticketDetails = GetTicketDetails(userId, ticket, patron.patronId);

        CHECKIMPORTREQUESTTYPE dd_check_import_request_type = new CHECKIMPORTREQUESTTYPE();
        CHECKIMPORTRESPONSETYPE dd_check_import_response_type = new CHECKIMPORTRESPONSETYPE();
        int ticketIndex = checkIdentify.checkId;
        int seatIndex = checkIdentify.seatIndex;

        // Only the assigned seat is sent, as a single PERSON entry named after the patron.
        dd_check_import_request_type.PERSONS = new PERSON[1];
        PERSON person = new PERSON();
        person.NUMBER = seatIndex;
        person.NAME = JoinNames(patron.firstName, patron.lastName);
        dd_check_import_request_type.PERSONS[0] = person;

        dd_check_import_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
        dd_check_import_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
        dd_check_import_request_type.CHECKNUMBER = ticketIndex;
        // seat 1's name always replaces name supplied with ticket creation
        if (person.NUMBER == 1)
          dd_check_import_request_type.CHECKNAME = person.NAME;
        else
          // seat 2 and above's assignment will not change the name on the ticket, 
          // set the name back to customer of record
          dd_check_import_request_type.CHECKNAME = ticketDetails.customer_name;

        dd_check_import_request_type.CHECKACCESS = CheckAccess.FindOnly;
        // Service time is the current time converted to UTC.
        dd_check_import_request_type.SERVICETIME = DateTime.Now.ToUniversalTime();
        // Throws on a table name that is not numeric. The catch turns that into false.
        dd_check_import_request_type.TABLENUMBER = Convert.ToInt32(checkIdentify.tableName);
        DDWebService posAPI = GetPosApi();

        if (posAPI != null)
        {
          dd_check_import_response_type = posAPI.CHECKIMPORT(dd_check_import_request_type);

          if (!dd_check_import_response_type.SUCCESS)
          {
            Log.Error($"AssignPatronToTicket: Failed to assign {patron.firstName} {patron.lastName} to ticket {ticket}. ({dd_check_import_response_type.RESULTS[0].Value})");
          }

          // The service's success flag is returned directly. Without a client, control falls
          // through to false.
          return dd_check_import_response_type.SUCCESS;
        }
      }
      catch (Exception e)
      {
        Log.Error($"AssignPatronToTicket: Failed to assign {patron.firstName} {patron.lastName} to ticket {ticket}. (Exception: {e})");
      }

      return false;
    }

    public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, dynamic> arguments)
    {
      // This method has no try/catch, so exceptions from the cast, the export or the import reach
      // the caller.
      CyviZaTicketIdentifier checkIdentify = (CyviZaTicketIdentifier)ticket;

      // Create CHECKIMPORT request
      CHECKIMPORTREQUESTTYPE dd_check_import_request_type = new CHECKIMPORTREQUESTTYPE();
      CHECKIMPORTRESPONSETYPE dd_check_import_response_type = new CHECKIMPORTRESPONSETYPE();
      dd_check_import_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
      dd_check_import_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
      dd_check_import_request_type.CHECKACCESS = CheckAccess.FindOnly;
      dd_check_import_request_type.CHECKNUMBER = checkIdentify.checkId;

      // Need to forward the existing check items <PERSON> array to the CHECKIMPORT method
      // If the array is not sent, the existing tags are not retained (as in writing an XML file)
      int numSeats = 1;
      // Exported first so that every existing seat can be sent back unchanged apart from the
      // removed patron's name.
      CHECKEXPORTRESPONSETYPE dd_check_export_response_type = ExportCheck(checkIdentify.checkId);
      if (dd_check_export_response_type.SUCCESS)
        numSeats = dd_check_export_response_type.PERSONS.Count();
      Log.Debug("RemovePatronToTicket: removing patron ID " + patronId + " from ticket " + checkIdentify.GetDisplayCheckID());
      // Sized to the exported seat count, or 1 when the export failed.
      dd_check_import_request_type.PERSONS = new PERSON[numSeats];
      if (dd_check_export_response_type.SUCCESS)
      {
        for (int person = 0; person < numSeats; person++)
        {
          dd_check_import_request_type.PERSONS[person] = dd_check_export_response_type.PERSONS[person];
          // seatIndex is 1-based and the array is 0-based, so seat 2 is entry 1.
          if (person == (checkIdentify.seatIndex - 1))
          {
            Log.Debug("RemovePatronToTicket: removing check " + checkIdentify.GetDisplayCheckID() + " check name: " + dd_check_export_response_type.PERSONS[person].NAME);
            // Compared against the check name with surrounding spaces trimmed.
            if (dd_check_export_response_type.PERSONS[person].NAME == dd_check_export_response_type.CHECK.CHECKNAME.Trim())
            {
              // A single space rather than an empty string is sent to blank the name.
              dd_check_import_request_type.CHECKNAME = " "; // if person's name is same as check name, clear check name
            }
            else
            {
              dd_check_import_request_type.CHECKNAME = dd_check_export_response_type.CHECK.CHECKNAME; // if check name has been customized, retain check name
            }
            // The copied entry is kept, so the seat remains and only its name is blanked.
            dd_check_import_request_type.PERSONS[person].NAME = " ";
          }
        }

        // Example: the seats are "Ann" and "Bob", and the check is named "Ann". Removing seat 1
        // blanks both names, so this loop renames the check to "Bob", the first seat that still
        // has a name.
        if (String.IsNullOrWhiteSpace(dd_check_import_request_type.CHECKNAME))
        {
          // If head count is less than 2 after removing EC patron, rename ticket to NON-EC seat's name
          // no-op if the ticket's seat is being deleted or if a non-EC patron occupies seat 1
          for (int person = 0; person < numSeats; person++)
          {
            if (!String.IsNullOrWhiteSpace(dd_check_import_request_type.PERSONS[person].NAME))
            {
              Log.Debug($"RemovePatronToTicket: renaming check {checkIdentify.GetDisplayCheckID()} to {dd_check_import_request_type.PERSONS[person].NAME} on seat {person + 1}");
              dd_check_import_request_type.CHECKNAME = dd_check_import_request_type.PERSONS[person].NAME;
              break;
            }
          }
        }
      }
      else
      {
        // Without an export, one blank-named PERSON for the seat and a blank check name are sent.
        PERSON person = new PERSON();
        person.NUMBER = Convert.ToInt32(checkIdentify.seatIndex);
        person.NAME = " ";
        dd_check_import_request_type.PERSONS[0] = person;
        dd_check_import_request_type.CHECKNAME = " ";
      }

      DDWebService posAPI = GetPosApi();

      if (posAPI != null)
      {
        dd_check_import_response_type = posAPI.CHECKIMPORT(dd_check_import_request_type);

        if (!dd_check_import_response_type.SUCCESS)
        {
          // Check Not Found, same as success because ticket does not exist to remove patron from.
          if (dd_check_import_response_type.RESULTS[0].Value.Contains("not found"))
          {
            Log.Error("RemovePatronFromTicket: Ticket " + checkIdentify.GetDisplayCheckID() + " does not exist, returning true");
            return true;
          }
          return false;
        }

        Log.Debug("RemovePatronFromTicket: succesfully removed patron " + patronId + " from ticket " + checkIdentify.GetDisplayCheckID() + ".");
        return true;

      }

      // Reached only when no client could be built.
      return false;
    }

    public OpenTickets GetOpenTickets(bool ShowAll)
    {
      CHECKLISTREQUESTTYPE dd_check_list_request_type = new CHECKLISTREQUESTTYPE();
      CHECKLISTRESPONSETYPE dd_check_list_response_type = new CHECKLISTRESPONSETYPE();
      OpenTickets ticketList = new OpenTickets();
      DDWebService posAPI = GetPosApi();

      if (posAPI != null)
      {
        dd_check_list_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
        dd_check_list_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
        // An empty filter is sent, leaving the selection to the service's defaults.
        dd_check_list_request_type.FILTER = new CHECKFILTER();
        dd_check_list_response_type = posAPI.CHECKLIST(dd_check_list_request_type);
        if (dd_check_list_response_type.SUCCESS)
        {
          foreach (CHECKSUMMARY cs in dd_check_list_response_type.CHECKS)
          {
            // Each summary becomes an identifier holding the check number, open time and table
            // number as text. The seat index is left at its default.
            CyviZaTicketIdentifier identify = new CyviZaTicketIdentifier
            {
              checkId = cs.CHECKNUMBER,
              createdTime = cs.TIMEOPENED,
              tableName = cs.TABLENUMBER.ToString()
            };

            OpenTicket ot = new OpenTicket
            {
              PosTicket = identify,
              UserName = cs.SERVER.Value,
              UserId = cs.SERVER.ID.ToString()
            };

            ticketList.ticketSummaryList.Add(ot);
          }
        }
        else
        {
          // On failure the list is returned empty, after logging the first result.
          Log.Error("GetOpenTickets: Failed to get open tickets. (" + dd_check_list_response_type.RESULTS[0].Value + ")");
        }
      }

      return ticketList;
    }

    public bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item)
    {
      // Adding and removing share one path, and the flag sets the sign of quantities and amounts.
      return AddOrRemoveTicketItem(userId, ticket, item, true);
    }

    public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item)
    {
      return AddOrRemoveTicketItem(userId, ticket, item, false);
    }

    public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItems paymentItems, bool closeTicket)
    {
      // Not supported
      return false;
    }

    public bool AddPaymentToTicket(string UserId, IPosTicket ticket, PaymentItem payment, bool closeTicket)
    {
      try
      {
        CyviZaTicketIdentifier checkIdentify = (CyviZaTicketIdentifier)ticket;

        // Reward tender matching ignores case. The reward becomes a discount named after the
        // reward tender, so the cached config needs a discount with that description and a range
        // that admits the amount.
        if (payment.TenderType.ToLower() == GlobalSettings.RewardTenderTypeName.ToLower())
        {
          // Not documented how to add a payment as reward. This does not seem to exist as a document payment type.
          // This incenetive paymend type is meant to be added as a discount (at least used this way in other DD interfaces).
          OrderItem item = new OrderItem();
          item.Type = OrderItem.TicketItemType.DiscountItemType;
          item.Name = GlobalSettings.RewardTenderTypeName;
          item.Description = GlobalSettings.RewardTenderTypeName;
          item.ItemPrice = payment.PaymentAmount;
          item.Quantity = 1;
    
          return AddOrRemoveTicketItem(UserId, ticket, item, true);
        }

        // Generic payment types:
        //  Payment, or PAIDOUT
        CHECKIMPORTREQUESTTYPE dd_check_import_request_type = new CHECKIMPORTREQUESTTYPE();
        CHECKIMPORTRESPONSETYPE dd_check_import_response_type = new CHECKIMPORTRESPONSETYPE();
        dd_check_import_request_type.CLIENTSOFTWARE = DDRequestClientSoftware();
        dd_check_import_request_type.REQUESTUNIQUEID = DDRequestUniqueID();
        dd_check_import_request_type.SERVER = new DDREFERENCE();
        // As in AddOrRemoveTicketItem, the current server from the first order is sent with the
        // import.
        dd_check_import_request_type.SERVER.ID = GetServerFromTicket(checkIdentify.checkId);
        var emp = GetEmployee(dd_check_import_request_type.SERVER.ID);
        dd_check_import_request_type.SERVER.Value = JoinNames(emp.FirstName, emp.LastName);
        dd_check_import_request_type.CHECKNUMBER = Convert.ToInt32(checkIdentify.checkId);
        dd_check_import_request_type.CHECKACCESS = CheckAccess.FindOnly;

        PAYMENTOTHERCLIENTSIDE otherCS = new PAYMENTOTHERCLIENTSIDE();
        // The amount includes the tip, which is also sent on its own. A payment of 20.00 with a
        // 3.00 tip sends AMOUNT 23.00 and TIP 3.00.
        otherCS.AMOUNT = payment.PaymentAmount + payment.TipAmount;
        otherCS.DETAIL = payment.TenderType;
        otherCS.OTHERPAYMENTTYPE = OtherPaymentType.Other;
        otherCS.TIP = payment.TipAmount;
        otherCS.PERSON = new PERSONREFERENCE();
        // The payment is tied to the ticket's seat.
        otherCS.PERSON.NUMBER = checkIdentify.seatIndex;

        var paymentList = new List<IMPORTPAYMENT>();
        paymentList.Add(otherCS);
        dd_check_import_request_type.PAYMENTS = paymentList.ToArray();
        DDWebService posAPI = GetPosApi();

        if (posAPI != null)
        {
          dd_check_import_response_type = posAPI.CHECKIMPORT(dd_check_import_request_type);
          if (dd_check_import_response_type.SUCCESS)
          {
            Log.Info($"AddPaymentToTicket: Successfully Added payment: {payment.PaymentAmount}, type: {payment.TenderType}, tip: {payment.TipAmount} to ticket: {ticket}!");
            return true;
          }

          Log.Error($"AddPaymentToTicket: Failed to add payment: {payment.PaymentAmount}, type: {payment.TenderType}, tip: {payment.TipAmount} to ticket {ticket} ({dd_check_import_response_type.RESULTS[0].Value})");
        }
      }
      catch (Exception e)
      {
        Log.Error($"AddPaymentToTicket: Failed to add payment: {payment.PaymentAmount}, type: {payment.TenderType}, tip: {payment.TipAmount} to ticket {ticket}. (Exception: {e})");
      }

      return false;
    }

    /// <summary>
    /// Verification is a lookup in the cached config only, done as an add. The item is not changed
    /// even though it is passed by ref.
    /// </summary>
    public bool VerifyItem(string userId, ref OrderItem item)
    {
      if (item.Type == OrderItem.TicketItemType.MenuItemType)
      {
        if (GetMenuItem(item, 1, false, true) != null)
          return true;
      }
      else if (item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
      {
        if (GetServiceCharge(item, true) != null)
          return true;
      }
      else if (item.Type == OrderItem.TicketItemType.DiscountItemType)
      {
        if (GetDiscount(item, true) != null)
          return true;
      }
      else // MODIFIER - Not verified at this time
      {
      }

      return false;
    }

    /// <summary>
    /// Only cumulative and surcharge taxes are summed. Value-added taxes, other methods and IDs
    /// missing from the cache add nothing. For example, cumulative 1.20, surcharge 0.30 and
    /// value-added 0.50 give 1.50.
    /// </summary>
    private decimal ComputeTotalTaxes(CHECKTAX[] taxes)
    {
      decimal total_tax = 0.0M;

      foreach (CHECKTAX ct in taxes)
      {
        TAX tax = new TAX();
        if (GetTaxInfo(ct.ID, ref tax) && tax.TAXCALCULATIONMETHOD != TaxCalculationMethod.ValueAddedTax)
        {
          if (tax.TAXCALCULATIONMETHOD == TaxCalculationMethod.Cumulative)
            total_tax += ct.TAXAMOUNT;
          if (tax.TAXCALCULATIONMETHOD == TaxCalculationMethod.Surcharge)
            total_tax += ct.TAXAMOUNT;
        }
      }

      return total_tax;
    }

    private decimal CalculateSeatTaxes(int seatIndex, int SeatCount, decimal SeatAmount, decimal TicketAmount, decimal TotalTax, CHECKEXPORTRESPONSETYPE check)
    {
      // Returns the whole tax for a single-seat check or when no particular seat is asked for.
      decimal seat_tax = 0.0M;

      // Do nothing, since all of the taxes are already on this ticket.
      if (SeatCount == 1 || seatIndex <= 0)
        return TotalTax;

      // With no ticket amount to weight by, the tax is split evenly: 0.90 over 3 seats gives 0.30
      // each.
      if (TicketAmount == 0)
      {
        seat_tax = TotalTax / SeatCount;
        Log.Debug($"CalculateSplitTaxes: ticket {check.CHECK.CHECKNUMBER}, seat {seatIndex} of {SeatCount}, calculated tax {seat_tax.AsCurrency()} split evenly from {TotalTax.AsCurrency()}");
      }
      else
      {
        // Otherwise the share is proportional to the seat's amount: a tax of 2.00, a seat of 15.00
        // and a ticket of 40.00 give 0.75. The result is not rounded.
        seat_tax = ((TotalTax * SeatAmount) / TicketAmount);
        Log.Debug($"CalculateSplitTaxes: ticket {check.CHECK.CHECKNUMBER}, seat {seatIndex} of {SeatCount}, calculated tax {seat_tax.AsCurrency()} from {TotalTax.AsCurrency()} * {SeatAmount.AsCurrency()} / {TicketAmount.AsCurrency()}");
      }

      return seat_tax;
    }

    /// <summary>
    /// Builds the details for one seat, or for the whole check when the seat index is 0 or below. A seat
    /// index of 0 on a check with more than one person returns at once as a split header with no
    /// items; the caller then calls this again once per seat. Only the last PERSONS entry that
    /// matches the seat survives in the result, because each match replaces td.
    /// </summary>
    public TicketDetails ExtractSeatDetails(string userId, IPosTicket ticket, string patronId, string patronName, CHECKEXPORTRESPONSETYPE check)
    {
      CyviZaTicketIdentifier checkIdentify = (CyviZaTicketIdentifier)ticket;
      // Holds the latest item seen at each nesting level. Modifier levels must stay below
      // MAX_ITEM_LEVELS.
      OrderItem[] nestedItem = new OrderItem[PluginConstants.MAX_ITEM_LEVELS];
      int prevLevel = -1;
      int nestedLevel = 0;
      int item = 0;
      // A negative seat index is treated as 0, meaning the whole check.
      int SeatNumber = Math.Max(checkIdentify.seatIndex, 0);
      decimal nestedModTotal = 0.0M;
      int SeatCount = check.PERSONS.Count();

      // Writes the table and open time back onto the caller's identifier object.
      checkIdentify.tableName = Convert.ToString(check.CHECK.TABLENUMBER);
      checkIdentify.createdTime = check.CHECK.TIMEOPENED;
      TicketDetails td = new TicketDetails
      {
        patron_id = patronId,
        ticket = checkIdentify,
        server_id = check.CHECK.SERVER.ID.ToString(),
        server_name = check.CHECK.SERVER.Value,
        venue_id = GlobalSettings.VenueId,
        splitted = (SeatCount > 1) && (SeatNumber == 0), // Allow 2 seat check because single seat tickets can become 2 seat tickets.
        customer_name = patronName,
        closed = (check.TOTALS.CHECKSTATUS == CheckStatus.CLOSED),
        ticket_close_time = (check.TOTALS.CHECKSTATUS == CheckStatus.CLOSED) ? check.CHECK.TIMECLOSE : DateTime.MinValue
      };

      if (td.splitted)
      {
        return td;
      }

      foreach (PERSON person in check.PERSONS)
      {
        // The PERSON number decides which seat this entry is.
        int seat = Convert.ToInt32(person.NUMBER);

        if (SeatNumber == 0 || SeatNumber == seat)
        {
          // Each seat result gets its own copy of the identifier, carrying the requested seat
          // index.
          CyviZaTicketIdentifier identify = new CyviZaTicketIdentifier
          {
            checkId = checkIdentify.checkId,
            createdTime = checkIdentify.createdTime,
            tableName = checkIdentify.tableName,
            seatIndex = checkIdentify.seatIndex
          };

          TicketDetails ticketDetails = new TicketDetails
          {
            patron_id = patronId,
            ticket = identify,
            server_id = check.CHECK.SERVER.ID.ToString(),
            server_name = check.CHECK.SERVER.Value,
            venue_id = GlobalSettings.VenueId,
            splitted = false,
            customer_name = check.CHECK.CHECKNAME.TrimEnd(), // remove trailing spaces, has no meaning
            closed = (check.TOTALS.CHECKSTATUS == CheckStatus.CLOSED),
            ticket_close_time = (check.TOTALS.CHECKSTATUS == CheckStatus.CLOSED) ? check.CHECK.TIMECLOSE : DateTime.MinValue
          };
          td = ticketDetails;

          // Every order on the check is scanned for each matching person, and only orders tagged
          // with the requested seat, or all orders for seat 0, are kept.
          for (int order = 0; order < check.ORDERS.Count(); order++)
          {
            EXPORTORDER item_order = check.ORDERS[order];
            OrderItem oi = null;
            PaymentItem pi = null;
            // Reset for each order, so only modifier orders carry a level above 0. Exported menu
            // items therefore always take the MenuItemType branch below.
            item = 0;

            if (SeatNumber == 0 || SeatNumber == item_order.PERSON.NUMBER)
            {
              if (item_order.GetType() == typeof(EXPORTORDERMENUITEM)) // MENU-ITEM
              {
                oi = new OrderItem();
                EXPORTORDERMENUITEM item_menu = (EXPORTORDERMENUITEM)item_order;
                oi.ItemId = Convert.ToString(item_menu.MENUITEM.ID);
                oi.Name = item_menu.MENUITEM.Value;
                oi.Description = $"{item_menu.MAINTYPE.ToString()}, {item_menu.COURSE.Value}";
                if (item == 0)
                  oi.Type = OrderItem.TicketItemType.MenuItemType;
                else
                  oi.Type = OrderItem.TicketItemType.ItemModifier;
                oi.ItemPrice = item_menu.ITEMPRICE;
                oi.Quantity = item_menu.ITEMQUANTITY;
              }
              else if (item_order.GetType() == typeof(EXPORTORDERCHARGE)) // SERVICE-CHARGE
              {
                oi = new OrderItem();
                EXPORTORDERCHARGE item_charge = (EXPORTORDERCHARGE)item_order;
                oi.ItemId = Convert.ToString(item_charge.CHARGE.ID);
                oi.Name = item_charge.CHARGE.Value;
                oi.Description = item_charge.DETAIL;
                oi.Type = OrderItem.TicketItemType.ServiceChargeItemType;
                oi.ItemPrice = item_charge.AMOUNT;
                oi.Quantity = 1;

                // Service charges are added up here so they can be taken out of the seat amount
                // before tax is shared.
                nestedModTotal += (oi.ItemPrice * oi.Quantity);
              }
              else if (item_order.GetType() == typeof(EXPORTORDERMODIFIER))  // MENU-ITEM MODIFIER
              {
                oi = new OrderItem();
                EXPORTORDERMODIFIER item_mod = (EXPORTORDERMODIFIER)item_order;
                // The modifier's level drives where it is nested below. Modifiers are typed as
                // menu items with zero tax.
                item = item_mod.ITEMLEVEL;
                oi.ItemId = Convert.ToString(item_mod.MENUITEM.ID);
                oi.Name = item_mod.MENUITEM.Value;
                oi.Description = item_mod.DETAIL;
                oi.Type = OrderItem.TicketItemType.MenuItemType;
                oi.ItemPrice = item_mod.ITEMPRICE;
                oi.Quantity = item_mod.ITEMQUANTITY;
                oi.TotalTax = 0;
              }
              else if (item_order.GetType() == typeof(EXPORTORDERDISCOUNT))    // TRANSACTION DISCOUNT
              {
                EXPORTORDERDISCOUNT item_disc = (EXPORTORDERDISCOUNT)item_order;
                // A discount named like the reward tender is reported as a payment instead of an
                // order item.
                if(item_disc.DISCOUNT.Value.ToLower() == GlobalSettings.RewardTenderTypeName.ToLower())
                {
                  // Reward payment - move to payment section
                  pi = new PaymentItem();
                  pi.posKey = item_disc.DISCOUNT.ID;
                  // Made positive whatever its sign: an AMOUNT of -5 and one of 5 both give 5.
                  pi.PaymentAmount = -item_disc.AMOUNT;
                  if (pi.PaymentAmount < 0)
                    pi.PaymentAmount = -pi.PaymentAmount;
                  pi.TenderType = GlobalSettings.RewardTenderTypeName;
                  pi.RefNumber = "";
                  pi.Description = GlobalSettings.RewardTenderTypeName;
                  pi.CreateTime = item_disc.TIMEORDERED;
                }
                else
                {
                  oi = new OrderItem();
                  oi.Type = OrderItem.TicketItemType.DiscountItemType;
                  oi.ItemId = Convert.ToString(item_disc.DISCOUNT.ID);
                  oi.Name = item_disc.DISCOUNT.Value;
                  oi.Description = item_disc.DETAIL;
                  // Other discounts keep the exported amount, sign included, as their price.
                  oi.ItemPrice = item_disc.AMOUNT;
                  oi.Quantity = 1;
                  oi.ItemPercent = 0;
                }
              }
              else if (item_order.GetType() == typeof(EXPORTORDERGIFTCARDPURCHASE))
              {
                pi = new PaymentItem();
                EXPORTORDERGIFTCARDPURCHASE payment = (EXPORTORDERGIFTCARDPURCHASE)item_order;

                pi.Description = payment.DETAIL;
                pi.CreateTime = payment.TIMEORDERED;
                pi.PaymentAmount = payment.AMOUNT;
                // The tender type is the runtime type name of the exported order class.
                pi.TenderType = payment.GetType().ToString();
                pi.TipAmount = 0;
              }
              else if (item_order.GetType() == typeof(EXPORTORDERPAIDIN))
              {
                pi = new PaymentItem();
                EXPORTORDERPAIDIN payment = (EXPORTORDERPAIDIN)item_order;

                pi.Description = payment.DETAIL;
                pi.CreateTime = payment.TIMEORDERED;
                pi.PaymentAmount = payment.AMOUNT;
                pi.TenderType = payment.GetType().ToString();
                pi.TipAmount = 0;
              }

              if (oi != null)
              {
                // Every order item adds its NetPrice to both totals, and the POS-reported due
                // follows the running due.
                td.total_amount += oi.NetPrice;

                td.total_amount_due += oi.NetPrice;
                td.pos_reported_amount_due = td.total_amount_due;
                oi.index = order;
                // Trace for levels 0,1,1,0 (burger, cheese, bacon, fries): the burger goes to the
                // top with nestedItem[0]=burger. Cheese is deeper, so it becomes the burger's
                // child, with prevLevel=0 and nestedLevel=1. Bacon is at the same level, so it
                // also becomes a child of nestedItem[0]. Fries is lower, so nestedLevel=0 and
                // prevLevel=-1; it gets no parent and goes to the top. Charges and discounts are
                // level 0 and close any open chain.
                if (item > nestedLevel) // This item is a modifier one level down
                {
                  oi.ParentItemId = nestedItem[nestedLevel].ItemId;
                  oi.ParentIndex = nestedItem[nestedLevel].index;
                  nestedItem[nestedLevel].itemModifiers.Add(oi);
                  prevLevel = nestedLevel;
                  nestedLevel = item;
                }
                else if (item == nestedLevel) // This is the same level
                {
                  if (nestedLevel != 0)
                  {
                    oi.ParentItemId = nestedItem[prevLevel].ItemId;
                    oi.ParentIndex = nestedItem[prevLevel].index;
                    nestedItem[prevLevel].itemModifiers.Add(oi);
                  }
                }
                else // this is a lower level or skip level
                {
                  if (item < nestedLevel)
                  {
                    nestedLevel = item;
                    prevLevel = nestedLevel - 1;
                  }
                  if (prevLevel >= 0)
                  {
                    oi.ParentItemId = nestedItem[prevLevel].ItemId;
                    oi.ParentIndex = nestedItem[prevLevel].index;
                    nestedItem[prevLevel].itemModifiers.Add(oi);
                  }
                  nestedItem[item] = oi;
                }
                // Only items left at level 0 become top-level order lines. Deeper ones are reached
                // through their parent's modifier list.
                if (nestedLevel == 0)
                {
                  td.order_items.Add(oi);
                }
                // Records this item as the newest at its level, the parent for the next deeper
                // item.
                nestedItem[nestedLevel] = oi;
              }
              if (pi != null)
              {
                td.payment_items.Add(pi);
                // Payments found among the orders reduce both the computed due and the
                // POS-reported due.
                td.total_amount_due -= pi.PaymentAmount;
                td.pos_reported_amount_due -= pi.PaymentAmount;
              }
            }
          }
          // Add split family VISA/MasterCard payments here too
          foreach (EXPORTRECEIPT payment in check.RECEIPTS)
          {
            // Receipts are filtered by their own seat number, like orders.
            seat = Convert.ToInt32(payment.PERSON.NUMBER);
            if (SeatNumber == 0 || SeatNumber == seat)
            {
              PaymentItem p = null;

              p = new PaymentItem();
              p.posKey = 0;
              p.PaymentAmount = payment.PAID;
              p.TenderType = payment.RECEIPTCATEGORY.Value;
              p.RefNumber = payment.RECEIPTTRANSACTION.Value;
              p.TipAmount = payment.TIP;
              p.CreateTime = payment.TIMERECEIPT;

              if (p != null)
              {
                td.payment_items.Add(p);
                td.total_amount_due -= p.PaymentAmount; // Check Owed Amount will already reflect the payments.
              }
            }
          }

          // Charges are left out of the seat amount while tax is shared, then added back, so they
          // do not weight the seat's tax share.
          td.total_amount -= nestedModTotal;
          decimal TicketTax = ComputeTotalTaxes(check.TOTALS.TAXES);
          // For example, a check total of 50.00 with counted taxes 4.00, charges 5.00 and tip 1.00
          // gives 40.00.
          decimal TicketAmount = check.TOTALS.CHECKTOTAL - TicketTax - check.TOTALS.CHARGES - check.TOTALS.TIP;
          td.total_tax = CalculateSeatTaxes(SeatNumber, SeatCount, td.total_amount, TicketAmount, TicketTax, check);
          td.total_amount += nestedModTotal;
          // The seat's tax share is added to the total, the computed due and the POS-reported due.
          td.total_amount += td.total_tax;
          td.total_amount_due += td.total_tax;
          td.pos_reported_amount_due += td.total_tax;

          // Set only when at least one person matched. Otherwise the status stays at its default.
          td.x_status = TICKET_STATUS.VALID;
        }
      }

      return td;
    }

    // GetTicketDetails is the final Ticket read that we execute before closing a ticket
    public TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId = null)    // ticket number, seat number
    {
      CyviZaTicketIdentifier checkIdentify = (CyviZaTicketIdentifier)ticket;
      CHECKEXPORTRESPONSETYPE dd_check_export_response_type;
      // Returned with only the ticket set when the export fails, after its status is filled in
      // below.
      TicketDetails td = new TicketDetails { ticket = ticket };
      decimal nestedTax = 0.0M;
      int ticketIndex = checkIdentify.checkId;
      int seatIndex = checkIdentify.seatIndex;

      dd_check_export_response_type = ExportCheck(ticketIndex);

      if (dd_check_export_response_type.SUCCESS)
      {
        int NumberOfSeats = dd_check_export_response_type.PERSONS.Count();
        // Counted check-wide taxes, used for the split header and for the last-seat adjustment.
        decimal tax = ComputeTotalTaxes(dd_check_export_response_type.TOTALS.TAXES);

        // Set returning ticket name as customer name
        td = ExtractSeatDetails(userId, ticket, patronId, dd_check_export_response_type.CHECK.CHECKNAME.TrimEnd(), dd_check_export_response_type);
        if (td.x_status != TICKET_STATUS.VALID)
        {
          return td;
        }

        if (td.splitted)
        {
          // Each seat will have it's own tax calculation
          td.total_tax = tax;
          Log.Debug($"GetTicketDetails: Exporting splitted ticket details for ticket {ticket}");

          // Each seat is read by its PERSON number, and its totals, tips and fees are summed into
          // the header.
          for (int personId = 0; personId < NumberOfSeats; personId++)
          {
            int seatId = dd_check_export_response_type.PERSONS[personId].NUMBER;
            CyviZaTicketIdentifier identify = new CyviZaTicketIdentifier
            {
              checkId = ticketIndex,
              seatIndex = seatId,
            };
            TicketDetails child_details = ExtractSeatDetails(userId, identify, null, "", dd_check_export_response_type);
            td.splitNestedTickets.Add(child_details);

            td.total_amount += child_details.total_amount;
            td.total_amount_due += child_details.total_amount_due;
            td.tipAmount += child_details.tipAmount;
            td.ec_fee += child_details.ec_fee;
            if (child_details.ec_fee_present != 0)
              td.ec_fee_present = 1;
            nestedTax += child_details.total_tax;
          }

          // The leftover from shared taxes is put on the last seat. For example, 1.00 split evenly
          // over 3 seats leaves a tiny remainder, which is added to that seat.
          if (td.total_tax != nestedTax)
          {
            decimal taxDifference = td.total_tax - nestedTax;
            td.splitNestedTickets[NumberOfSeats - 1].total_tax += taxDifference;
            Log.Debug($"GetTicketDetails: adding tax adjustment ({taxDifference}) for last ticket in split group");
          }

          // Reconciliation, no error handling, just report a warning if there is a problem.
          if ((dd_check_export_response_type.TOTALS.CHECKTOTAL - dd_check_export_response_type.TOTALS.PAID) != dd_check_export_response_type.TOTALS.OWED)
            Log.Warn($"GetTicketDetails: [warning] POS check total ({dd_check_export_response_type.TOTALS.CHECKTOTAL}) - total paid ({dd_check_export_response_type.TOTALS.PAID}) != amount duel ({dd_check_export_response_type.TOTALS.OWED})");
          if(td.total_tax != ComputeTotalTaxes(dd_check_export_response_type.TOTALS.TAXES))
          {
            Log.Warn($"GetTicketDetails: [warning] calculated taxes ({td.total_tax}) didn't equal amount reported by POS ({ComputeTotalTaxes(dd_check_export_response_type.TOTALS.TAXES)})");
            td.total_tax = ComputeTotalTaxes(dd_check_export_response_type.TOTALS.TAXES);
          }

          // Tips and charges are replaced by the POS check totals, whatever the seats summed.
          if (td.tipAmount != dd_check_export_response_type.TOTALS.TIP)
          {
            td.tipAmount = dd_check_export_response_type.TOTALS.TIP;
          }

          if (td.ec_fee != dd_check_export_response_type.TOTALS.CHARGES)
          {
            td.ec_fee = dd_check_export_response_type.TOTALS.CHARGES;
          }

          // According to DD, recalculate these two totals based on the parent ticket level
          td.total_amount += td.tipAmount;
          td.total_amount_due += td.tipAmount;
          if (td.total_amount != dd_check_export_response_type.TOTALS.CHECKTOTAL)
          {
            Log.Warn($"GetTicketDetails: [warning] calculated check total ({td.total_amount}) didn't equal amount reported by POS ({dd_check_export_response_type.TOTALS.CHECKTOTAL})");
            td.total_amount = dd_check_export_response_type.TOTALS.CHECKTOTAL;
          }
          if (td.total_amount_due != dd_check_export_response_type.TOTALS.OWED)
          {
            Log.Warn($"GetTicketDetails: [warning] calculated check total due ({td.total_amount_due}) didn't equal amount reported by POS ({dd_check_export_response_type.TOTALS.OWED})");
            td.total_amount_due = dd_check_export_response_type.TOTALS.OWED;
          }
          // The header's reported due always equals the POS's owed amount.
          td.pos_reported_amount_due = dd_check_export_response_type.TOTALS.OWED;
        }
        else if ((NumberOfSeats > 1) && (seatIndex == NumberOfSeats))
        {
          // According to DD, if the ticket is ready to be processed, iterate over all the
          // child tickets to find the aggregate 'other' amount (all items being debited).
          decimal other_totals = 0.0M;
          // Runs only for the last seat of a multi-seat check. Each seat, numbered 1 to the seat
          // count, is read again to sum its tax share.
          for (int personId = 0; personId < dd_check_export_response_type.PERSONS.Count(); personId++)
          {
            CyviZaTicketIdentifier identify = new CyviZaTicketIdentifier
            {
              checkId = ticketIndex,
              seatIndex = personId + 1
            };
            TicketDetails child_details = ExtractSeatDetails(userId, identify, patronId, "", dd_check_export_response_type);
            other_totals += child_details.total_tax;
          }
          // Hit this level and take the aggregate other amount, and add logic to the UI tip adjustment to
          // exclude this aggregate amount.
          td.pos_reported_amount_due += other_totals;
          // The last seat absorbs the difference between the check's counted tax and the seats'
          // sum: 1.00 against 0.99 adds 0.01 to its tax.
          if (other_totals != tax)
          {
            decimal other = tax - other_totals;
            td.total_tax += other;
            Log.Debug($"GetTicketDetails: adding tax adjustment ({other}) for last ticket in split group");
          }
        }
      }
      else
      {
        Log.Debug($"GetTicketDetails: Failed to get details for ticket {ticket}. ({dd_check_export_response_type.RESULTS[0].Value})");
        // The status is chosen by exact text: "Check closed" gives a valid, closed result, "Check
        // not found" gives invalid, and any other text gives error.
        if (dd_check_export_response_type.RESULTS[0].Value == "Check closed")
        {
          td.x_status = TICKET_STATUS.VALID; // Successfully read ticket
          td.closed = true;
        }
        else if (dd_check_export_response_type.RESULTS[0].Value == "Check not found")
        {
          td.x_status = TICKET_STATUS.INVALID;
        }
        else
        {
          td.x_status = TICKET_STATUS.ERROR;
        }
      }

      return td;
    }


    public void InactivateApiAccess()
    {
    }

    public IPosTicket GetTicketIdentifier(dynamic ticket)
    {
      // The dynamic value is handed as-is to the identifier's constructor.
      return new CyviZaTicketIdentifier(ticket);
    }

    /// <summary>
    /// Creating an empty EC ticket for a Standlone Payment.  Not used in this interface.
    /// </summary>
    public TicketDetails CreateEmptyTicket(string userId, string patronId, OrderItem item)
    {
      return null;
    }

  }
}
