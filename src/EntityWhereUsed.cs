using System;
using System.Collections.Generic;
using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Where-used view listing the entities that reference the current one, grouped into listings
    /// by title, with filter, terminated-toggle and search controls.
    /// </summary>
    public class EntityWhereUsed: BasePageObject
    {

        public static new string Selector { get { return "torvonix-core-business-controls-entityWhereUsed"; } }


        public EntityWhereUsed(PageContext context) : base(context)
        {
        }

        /// <summary>
        /// Function used to get the results of the where used in a dictionary, whose key is the EntitiesSlimListings title and whose value is the EntitiesSlimListings itself
        /// </summary>
        public Dictionary<string,EntitiesSlimListings> GetWhereUsedResults()
        {
            // Titles are compared ignoring case, so lookups like "parts" and "Parts" find the same
            // listing.
            Dictionary<string, EntitiesSlimListings> resultsDictionary = new Dictionary<string, EntitiesSlimListings>(StringComparer.InvariantCultureIgnoreCase);
            foreach(EntitiesSlimListings entitiesSlimListing in CreatePageObjects<EntitiesSlimListings>())
            {
                // Add throws ArgumentException if two listings share a title that differs only in
                // case, or is the same.
                resultsDictionary.Add(entitiesSlimListing.Title, entitiesSlimListing);
            }
            return resultsDictionary;

        }

        /// <summary>
        /// Returns the Entity Type Filter dropdown
        /// </summary>
        public Torvonix.Core.Controls.PageObjects.Components.DropDown EntityTypeFilter
        {
            get
            {
                // The dropdown is found by data-label rather than component tag, so it matches
                // whichever dropdown carries that label inside this component.
                return CreatePageObject<Torvonix.Core.Controls.PageObjects.Components.DropDown>(By.CssSelector("[data-label='entityTypesDropdown']"));
            }
        }


        /// <summary>
        /// Returns the Show Terminated checkbox
        /// </summary>
        public Torvonix.Core.Controls.PageObjects.Components.CheckBox ShowTerminated
        {
            get
            {
                return CreatePageObject<Torvonix.Core.Controls.PageObjects.Components.CheckBox>(By.CssSelector("[data-label='showTerminated']"));
            }
        }

        /// <summary>
        /// Returns the Entities searchbox
        /// </summary>
        public Torvonix.Core.Controls.PageObjects.Components.SearchBox EntitiesSearchBox
        {
            get
            {
                return CreatePageObject<Torvonix.Core.Controls.PageObjects.Components.SearchBox>(By.CssSelector("[data-label='searchEntities']"));
            }
        }


    }
}
