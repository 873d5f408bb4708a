/*
 * Collects the entity property viewers handed in through the page context, and builds further ones
 * by position on request.
 */
using System.Collections.Generic;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    public class EntityPropertiesViewer : BasePageObject
    {
        #region Public Properties
        public readonly IList<EntityPropertyViewer<object>> EntityPropertyViewer = new List<EntityPropertyViewer<object>>();
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-entityPropertiesViewer";
            }
        }
        #endregion

        #region Constructors

        public EntityPropertiesViewer(PageContext context) : base(context)
        {
            // A null Content list leaves the collection empty. Only items whose runtime type is
            // exactly EntityPropertyViewer<object> pass the is test, because generic classes don't
            // vary with their type argument, so a viewer made with any other T is skipped.
            if (context.Content != null)
            {
                foreach (var content in context.Content)
                {
                    if (content is EntityPropertyViewer<object>)
                    {
                        this.EntityPropertyViewer.Add((EntityPropertyViewer<object>)content);
                    }
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// A negative index throws ArgumentOutOfRangeException. Any other index goes to
        /// CreatePageObject, which builds a new viewer on each call instead of reading the
        /// collected list.
        /// </summary>
        public EntityPropertyViewer<T> GetEntityPropertyViewer<T>(int index)
        {
            if (index < 0)
            {
                throw new System.ArgumentOutOfRangeException("index");
            }
            return this.CreatePageObject<EntityPropertyViewer<T>>(index: index);
        }
        #endregion

    }
}
