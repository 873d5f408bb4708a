using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Torvonix.Core.PageObjects;
using Torvonix.Foundation.BusinessObjects;
using OpenQA.Selenium;

namespace Torvonix.Core.Business.Controls.PageObjects
{
    /// <summary>
    /// Represents the core entities slim listings component
    /// </summary>
    public class EntitiesSlimListings : BasePageObject
    {
        /// <summary>
        /// Gets the selector for this page object
        /// </summary>
        public static string Selector => "torvonix-core-business-controls-entitiesSlimListing";

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="context">The context of this page object</param>
        public EntitiesSlimListings(PageContext context) : base(context)
        {
        }


        /// <summary>
        /// Gets all entities listed in the page
        /// </summary>
        public IEnumerable<EntitySlimListing<Entity>> GetAllEntities()
        {
            // Wraps every element under this root matching EntitySlimListing's selector. Title,
            // the parenthesised total (returned with "(" and ")" stripped, still as text) and the
            // load-more link are read from the same root.
            return CreatePageObjects<EntitySlimListing<Entity>>(RootElement);
        }

        /// <summary>
        /// Gets the entities listings group title
        /// </summary>
        public string Title =>  RootElement.FindElement(By.CssSelector("span[groupTitle]")).Text;

        /// <summary>
        /// Gets the entities listings total number of records
        /// </summary>
        public string TotalNumberOfRecords => Regex.Replace(RootElement.FindElement(By.CssSelector("span[groupTotalRows]")).Text, @"[()]", "");

        /// <summary>
        /// Clicks on "load more" link
        /// </summary>
        public void LoadMore() => RootElement.FindElement(By.CssSelector("span.load-more-link")).Click();
    }
}
