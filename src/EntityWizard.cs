using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Represents the Entity Wizard page.
    /// </summary>
    public class EntityWizard : Wizard
    {
        #region Fields
        /// <summary>
        /// References the current working entity in the wizard
        /// </summary>
        private EntityBasicInfoSlim entityBasicInfoSlim;
        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="EntityBasicInfoSlim"/> page object
        /// </summary>
        public EntityBasicInfoSlim EntityBasicInfoSlim   
        {
            get
            {
                // Lazily created and then cached, so later reads return the same instance even if
                // the wizard step changes.
                if (this.entityBasicInfoSlim == null)
                {
                    this.entityBasicInfoSlim = CreatePageObject<EntityBasicInfoSlim>();
                }
                return this.entityBasicInfoSlim;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor method.
        /// </summary>
        /// <param name="context"></param>
        public EntityWizard(PageContext context) : base(context)
        {
        }


        #endregion

    }
}
