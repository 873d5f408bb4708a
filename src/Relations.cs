namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    using Torvonix.Core.Controls.PageObjects.Components;
    using Torvonix.Core.PageObjects;
    using Torvonix.Foundation.BusinessObjects;
    using OpenQA.Selenium;

    /// <summary>
    /// Relations page object.
    /// </summary>
    /// <typeparam name="Y">The type that the DataGrid stores.</typeparam>
    public class Relations<Y> : BasePageObject where Y : Entity
    {
        /// <summary>
        /// The comment input page object.
        /// </summary>
        private Input<string> comment;

        /// <summary>
        /// The spinner page object.
        /// </summary>
        private Spinner<int> spinner;

        /// <summary>
        /// The navigation panel page object.
        /// </summary>
        private Navigation<Y> navigation;

        /// <summary>
        /// Gets the CSS selector.
        /// </summary>
        public static string Selector
        {
            get
            {
                return "torvonix-core-business-controls-relations";
            }
        }

        /// <summary>
        /// Gets or sets the ColumnView.
        /// </summary>
        public ColumnView ColumnView { get; set; }

        /// <summary>
        /// Gets the comment of The target where relation exists.
        /// </summary>
        public Input<string> Comment
        {
            get
            {
                // Created on first access and cached, so later reads reuse the same page object.
                if (this.comment == null)
                {
                    // Scoped to the property editor labelled 'Comment' under this root, so another
                    // Input inside the relations panel is not picked up.
                    this.comment = this.CreatePageObject<Input<string>>($"torvonix-core-business-controls-propertyeditor[data-label='Comment'] {Input<string>.Selector}", this.RootElement);
                }

                return this.comment;
            }
        }

        /// <summary>
        /// Gets the spinner page object.
        /// </summary>
        public Spinner<int> Spinner
        {
            get
            {
                if (this.spinner == null)
                {
                    // Created on first access and then reused for the lifetime of this instance.
                    this.spinner = this.CreatePageObject<Spinner<int>>(this.RootElement);
                }

                return this.spinner;
            }
        }

        /// <summary>
        /// Gets the navigation panel.
        /// </summary>
        public Navigation<Y> Navigation
        {
            get
            {
                if (this.navigation == null)
                {
                    // Cached after first access; a rebuilt panel is not looked up again by this
                    // instance.
                    this.navigation = this.CreatePageObject<Navigation<Y>>(this.RootElement);
                }

                return this.navigation;
            }
        }

        /// <summary>
        /// Gets the page object of 'Find Untaten Relation' page.
        /// </summary>
        /// <typeparam name="T">The type of the relation target. </typeparam>
        /// <returns>Returns the page object of 'Find Untaten Relation' page.</returns>
        public FindEntity<T> GetFindEntity<T>() where T : EntityBase
        {
            // A new page object is created on every call, scoped to this root element.
            return this.CreatePageObject<FindEntity<T>>(this.RootElement);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Relations{Y}"/> class.
        /// </summary>
        /// <param name="context">The page context.</param>
        public Relations(PageContext context)
            : base(context)
        {
            // Built in the constructor, so the column view must be present when this object is
            // created.
            this.ColumnView = this.CreatePageObject<ColumnView>(ColumnView.Selector, this.RootElement);
        }
    }
}
