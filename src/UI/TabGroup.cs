/*
 * Collects the Tab components under this object in Awake, links each one back to this group, and
 * selects the first one at Start. When a tab is selected, it scales up and OnTabSelected fires,
 * unless that tab was already selected, and every other tab is unselected.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UI
{
	public class TabGroup : MonoBehaviour
	{
		[Serializable]
		public class TabSelectedEvent : UnityEvent<Tab> { }

		protected Tab[] Tabs;

		public TabSelectedEvent OnTabSelected = new TabSelectedEvent();
		
		protected void Awake()
		{
			Tabs = GetComponentsInChildren<Tab>();
			foreach (var tab in Tabs)
			{
				tab.TabGroup = this;
			}
		}

		private void Start()
		{
			TabSelected(Tabs[0]);
		}
		
		public void TabSelected(Tab selectedTab)
		{
			foreach (var tab in Tabs)
			{
				if (tab == selectedTab)
				{
					if (!tab.IsSelected)
					{
						tab.Select();
						OnTabSelected.Invoke(tab);
					}
				}
				else
				{
					tab.Unselect();				
				}
			}
		}
	}
}
