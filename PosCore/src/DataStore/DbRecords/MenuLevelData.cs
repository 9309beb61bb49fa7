/*
 * Wraps the menu level list given to Initialize. Lookups scan the list in order and return the
 * first match or null. Calling any lookup before Initialize throws, because the list is still
 * null. MenuLevels exposes that same list, so changes made through it affect later lookups.
 */
using System.Collections.Generic;

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.Driver;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class MenuLevelData
    {
		private List<DbMenuLevel> m_MenuLevels;

        public void Initialize(List<DbMenuLevel> menuLevels)
        {
            m_MenuLevels = menuLevels;
        }

        public DbMenuLevel ReadMain()
        {
            return ReadByType(MenuLevelType.Main);
        }

        public DbMenuLevel ReadSub()
        {
            return ReadByType(MenuLevelType.Sub);
        }

        /// <summary>
        /// Matches on ObjectNumber, not on position in the list.
        /// </summary>
        public DbMenuLevel Read(int number)
        {
            foreach (DbMenuLevel item in m_MenuLevels)
            {
                if (item.ObjectNumber == number)
                {
                    return item;
                }
            }

            return null;
        }

        private DbMenuLevel ReadByType(MenuLevelType levelType)
        {
            foreach (DbMenuLevel item in m_MenuLevels)
            {
                if (item.MenuLevelType == levelType)
                {
                    return item;
                }
            }

            return null;
        }

        public System.Collections.IList MenuLevels
        {
            get
            {
                return m_MenuLevels;
            }
        }

    }
}
