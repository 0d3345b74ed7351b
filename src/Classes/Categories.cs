using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    /// <summary>
    /// A list of categories. Each location (toolbar, deskbar) has its own order, kept in the
    /// categories' FENVAVELToolbarOrder and DeskbarOrder.
    /// </summary>
    public class Categories : IEnumerable<Category>
    {
        #region Private Members
        private List<Category> m_Categories = new List<Category>();
        private string m_Default;
        #endregion

        #region Public Properties
        /// <summary>
        /// The id of the default category.
        /// </summary>
        public string Default
        {
            get { return m_Default; }
            set { m_Default = value; }
        }

        public int Count
        {
            get { return m_Categories.Count; }
        }
        #endregion

        #region Public Methods
        public Category Item(int p_Index)
        {
            return m_Categories[p_Index];
        }

        /// <summary>
        /// Adds the category; with p_FixOrder it goes last in both locations.
        /// </summary>
        public void Add(Category p_Category, bool p_FixOrder)
        {
            if (p_FixOrder)
            {
                p_Category.FENVAVELToolbarOrder = GetMaxOrder(eLocation.FENVAVELToolbar) + 1;
                p_Category.DeskbarOrder = GetMaxOrder(eLocation.Deskbar) + 1;
            }
            m_Categories.Add(p_Category);
        }

        public void RemoveAt(int p_Index)
        {
            m_Categories.RemoveAt(p_Index);
        }

        public int ItemIndex(Category p_Category)
        {
            return m_Categories.IndexOf(p_Category);
        }

        public int ItemIndex(string p_CategoryId)
        {
            return m_Categories.FindIndex(v_Category => string.Equals(v_Category.CategoryId, p_CategoryId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns the category with that id, or null.
        /// </summary>
        public Category ItemById(string p_CategoryId)
        {
            int v_Index = ItemIndex(p_CategoryId);
            return v_Index < 0 ? null : m_Categories[v_Index];
        }

        /// <summary>
        /// Gives every category a distinct order in both locations, keeping their relative order.
        /// </summary>
        public void FixBrokenOrders()
        {
            foreach (eLocation v_Location in new eLocation[] { eLocation.FENVAVELToolbar, eLocation.Deskbar })
            {
                List<Category> v_Sorted = SortByOrder(m_Categories, v_Location);
                for (int i = 1; i < v_Sorted.Count; i++)
                {
                    if (GetOrder(v_Sorted[i], v_Location) <= GetOrder(v_Sorted[i - 1], v_Location))
                    {
                        SetOrder(v_Sorted[i], v_Location, GetOrder(v_Sorted[i - 1], v_Location) + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the category with the one before it in that location; false when it can't move.
        /// </summary>
        public bool MoveCategoryUp(string p_CategoryId, eLocation p_Location)
        {
            Categories v_Ordered = GetOrdered(p_Location);
            int v_Index = v_Ordered.ItemIndex(p_CategoryId);
            if (v_Index < 1)
            {
                return false;
            }
            SwapOrders(v_Ordered.Item(v_Index), v_Ordered.Item(v_Index - 1), p_Location);
            return true;
        }

        /// <summary>
        /// Swaps the category with the one after it in that location; false when it can't move.
        /// </summary>
        public bool MoveCategoryDown(string p_CategoryId, eLocation p_Location)
        {
            Categories v_Ordered = GetOrdered(p_Location);
            int v_Index = v_Ordered.ItemIndex(p_CategoryId);
            if (v_Index < 0 || v_Index >= v_Ordered.Count - 1)
            {
                return false;
            }
            SwapOrders(v_Ordered.Item(v_Index), v_Ordered.Item(v_Index + 1), p_Location);
            return true;
        }

        /// <summary>
        /// The categories shown on the toolbar, in toolbar order.
        /// </summary>
        public Categories GetOrderedFENVAVELToolbarCategories()
        {
            return GetOrdered(eLocation.FENVAVELToolbar);
        }

        /// <summary>
        /// The categories shown on the deskbar, in deskbar order.
        /// </summary>
        public Categories GetOrderedDeskbarCategories()
        {
            return GetOrdered(eLocation.Deskbar);
        }

        public IEnumerator<Category> GetEnumerator()
        {
            return m_Categories.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_Categories.GetEnumerator();
        }
        #endregion

        #region Private Methods
        private Categories GetOrdered(eLocation p_Location)
        {
            Categories v_Result = new Categories();
            v_Result.Default = m_Default;
            foreach (Category v_Category in SortByOrder(m_Categories, p_Location))
            {
                if (p_Location == eLocation.Deskbar ? v_Category.DisplayInDeskbar : v_Category.DisplayInToolbar)
                {
                    v_Result.Add(v_Category, false);
                }
            }
            return v_Result;
        }

        // OrderBy is stable, so equal orders keep the list's order.
        private static List<Category> SortByOrder(List<Category> p_Categories, eLocation p_Location)
        {
            return p_Categories.OrderBy(v_Category => GetOrder(v_Category, p_Location)).ToList();
        }

        private int GetMaxOrder(eLocation p_Location)
        {
            return m_Categories.Count == 0 ? 0 : m_Categories.Max(v_Category => GetOrder(v_Category, p_Location));
        }

        private static void SwapOrders(Category p_First, Category p_Second, eLocation p_Location)
        {
            int v_Order = GetOrder(p_First, p_Location);
            SetOrder(p_First, p_Location, GetOrder(p_Second, p_Location));
            SetOrder(p_Second, p_Location, v_Order);
        }

        private static int GetOrder(Category p_Category, eLocation p_Location)
        {
            return p_Location == eLocation.Deskbar ? p_Category.DeskbarOrder : p_Category.FENVAVELToolbarOrder;
        }

        private static void SetOrder(Category p_Category, eLocation p_Location, int p_Order)
        {
            if (p_Location == eLocation.Deskbar)
            {
                p_Category.DeskbarOrder = p_Order;
            }
            else
            {
                p_Category.FENVAVELToolbarOrder = p_Order;
            }
        }
        #endregion
    }
}
