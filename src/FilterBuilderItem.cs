using Torvonix.Core.Controls.PageObjects.Components;
using Torvonix.Core.PageObjects;
using OpenQA.Selenium;
using System;
using System.Linq;

namespace Torvonix.Core.Business.Controls.PageObjects.Components
{
    /// <summary>
    /// Class representing an item/filter within a group
    /// </summary>
    public class FilterBuilderItem : BasePageObject
    {
        /// <summary>
        /// filter builder item Custom element name
        /// </summary>
        public static string Selector => ".group-item";
        /// <summary>
        /// Value of the logicalOperator, it represents the AND or OR preceding this item
        /// </summary>
        public FilterBuilderItemLogicalOperator LogicalOperator
        {
            get
            {
                // A missing or non-numeric attribute leaves operatorValue at zero, so the getter
                // then reports whichever enum member has the value zero rather than failing.
                int.TryParse(RootElement.GetAttribute("data-logicalOperator"), out int operatorValue);

                return (FilterBuilderItemLogicalOperator)operatorValue;
            }
            set
            {
                // Each click on the operator text advances the toggle by one step, so clicking at
                // most once per enum member is enough to cycle through every operator.
                Array logicalOperatorValues = Enum.GetValues(typeof(FilterBuilderItemLogicalOperator));
                foreach (object operatorValue in logicalOperatorValues)
                {
                   // The click comes before the check, so the getter reads the state after each
                   // toggle; if the item already holds the wanted value, it is clicked through a
                   // full cycle before matching again.
                   Click(By.CssSelector(".item-handler .logical-operator-text"));  //toggle the logical value
                 
                    if (LogicalOperator == value)
                    {
                        return;
                    }
                }
                // Reached only when no state in a full cycle of clicks matched the requested
                // value.
                throw new IndexOutOfRangeException("Could not find logical operator for " + Enum.GetName(typeof(FilterBuilderItemLogicalOperator), value));
            }
        }

        /// <summary>
        /// Holds whether this item is a node specifically
        /// </summary>
        public bool IsNode => RootElement.GetAttribute("class").Split(' ').Contains("node");

        /// <summary>
        /// If this item is a node, it returns the node
        /// </summary>
        public FilterBuilderNode Node => IsNode ? CreatePageObject<FilterBuilderNode>(OpenQA.Selenium.By.XPath(FilterBuilderNode.Selector)) : null;

        /// <summary>
        /// Property of this filter
        /// </summary>
        public ComboBox Field => CreatePageObject<ComboBox>(WaitFor(By.CssSelector(".item-field")));

        /// <summary>
        /// Predicate of this filter
        /// </summary>
        public ComboBox Operator => CreatePageObject<ComboBox>(WaitFor(By.CssSelector(".item-operator")));

        /// <summary>
        /// Comparison value of this filter
        /// </summary>
        public PropertyEditor<T> Value<T>()
        {
            return CreatePageObject<PropertyEditor<T>>(WaitFor(By.CssSelector(".item-value")));
        }

        /// <summary>
        /// Comparison value of this filter but a custom component is passed
        /// </summary>
        public PropertyEditor<T, Y> Value<T, Y>() where Y : IInput<T>
        {
            return CreatePageObject<PropertyEditor<T, Y>>(WaitFor(By.CssSelector(".item-value")));
        }

        /// <summary>
        /// Options available for this item
        /// </summary>
        public FilterBuilderItemOptions Options => CreatePageObject<FilterBuilderItemOptions>();

        /// <summary>
        /// Entity Property INput
        /// </summary>
        public EntityPropertyInput EntityPropertyInput => CreatePageObject<EntityPropertyInput>();

        /// <summary>
        /// Basic constructor for the filter builder item page object.
        /// </summary>
        /// <param name="context">Required. Contains the driver, and all other information necessary; to create the page object.</param>
        public FilterBuilderItem(PageContext context) : base(context) { }
    }
}
