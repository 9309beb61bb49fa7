namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Description of MenuItemClassExistsDelegate.
    /// </summary>
    /// <param name="revCtrID">The revenue center id</param>
    /// <param name="objectNumber">The object number of the menu item class</param>
    /// <returns>Returns true when the menu item class exists, otherwise returns false</returns>
    public delegate bool MenuItemClassExistsByNumInterceptor(int revCtrID, int objectNumber);
}
