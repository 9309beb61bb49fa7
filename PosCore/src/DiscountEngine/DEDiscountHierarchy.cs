/*
 * Sorts discount algorithms into containers, one per priority level, kept in ascending priority
 * order. Sales-price discounts all share one container at the front, given priority -1.
 * GetTotalDiscounts adds up the common lists.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DiscountEngine
{
    public class DEDiscountHierarchy
    {
        /// <summary>
        /// Priority given to the sales-price container so that it sits below every positive
        /// priority.
        /// </summary>
        public static int SALES_PRICE_PRIORITY = -1;

        public List<DEDiscountAlgorithmList> mList;
        private bool m_HaveSalesPricePriority;

        public DEDiscountHierarchy()
        {
            m_HaveSalesPricePriority = false; 
            mList = new List<DEDiscountAlgorithmList>();
        }


        /// <summary>
        /// A sales-price discount creates the front container the first time one arrives. It then
        /// always joins mList[0].
        /// </summary>
        public void Add(DEDiscountAlgorithm dsc)
        {

            if (dsc.Definition.RuleType == DataStore.DiscountAutoRule.SalesPrice)
            {
                if (m_HaveSalesPricePriority == false)
                {
                    DEDiscountAlgorithmList container = new DEDiscountAlgorithmList();
                    mList.Insert(0, container);
                    container.Priority = SALES_PRICE_PRIORITY;
                    container.IsSalesPrice = true;
                    this.m_HaveSalesPricePriority = true;
                }

                this.mList[0].CommonDiscountList.Add(dsc);

            }
            else
            {

                // Walks the containers in order. The discount goes before the first container with
                // a higher priority, joins a container with an equal priority, or is appended at
                // the end. Example: priorities [-1, 2, 5] plus a discount of priority 3 give [-1,
                // 2, 3, 5].
                for (int i = 0; i < mList.Count; i++)
                {
                     DEDiscountAlgorithmList dsc_container = mList[i];

                    // if discount priority exists and is less than the container priority, we will create a new container

                    if (dsc.Definition.Priority != 0 && dsc.Definition.Priority < dsc_container.Priority)
                    {
                        DEDiscountAlgorithmList insertContainer = new DEDiscountAlgorithmList();
                        insertContainer.Priority = dsc.Definition.Priority;
                        insertContainer.CommonDiscountList.Add(dsc);
                        mList.Insert(i, insertContainer);
                        return;
                    }
                    else if (dsc.Definition.Priority == dsc_container.Priority)
                    {
                        // There is a container for discounts with this priority.
                        dsc_container.CommonDiscountList.Add(dsc);
                        return;
                    }
                }
                // Reached when no container had a higher or equal priority, including when the
                // list is empty.
                DEDiscountAlgorithmList container = new DEDiscountAlgorithmList();
                container.Priority = dsc.Definition.Priority;
                container.CommonDiscountList.Add(dsc);
                mList.Add(container);
            }
        }

        /// <summary>
        /// Counts only the CommonDiscountList entries. IndependantDiscountList is not included.
        /// </summary>
        public int GetTotalDiscounts()
        {
            int count = 0;
            foreach (DEDiscountAlgorithmList dscList in mList)
            {
                count += dscList.CommonDiscountList.Count;
            }
            return count;
        }
    }
}
