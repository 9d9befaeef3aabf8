/*
 * Wraps each item in a SiCStepMenu container unless the item already is one, and by default lays
 * items out in a Grid named PART_StepMenuPanel. Private helpers walk the generated containers and
 * test whether a container's visual content bounds, taken relative to this presenter, intersect a
 * rectangle.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using JetBrains.Annotations;
using FenraNo.Position;

namespace FenraNo.StepMenu
{
	public class SiCStepMenuPresenter : ItemsControl
	{
		[NotNull]
		private static readonly ItemsPanelTemplate defaultItemsPanelTemplate;

		static SiCStepMenuPresenter()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof( SiCStepMenuPresenter ), new FrameworkPropertyMetadata( typeof( SiCStepMenuPresenter ) ));

			// The panel template is built once in the static constructor and set as the ItemsPanel
			// metadata default, so a style or local value can still replace it.
			var template = new FrameworkElementFactory( typeof( Grid ) );
			template.SetValue( NameProperty, "PART_StepMenuPanel" );
			defaultItemsPanelTemplate = new ItemsPanelTemplate( template );
			ItemsPanelProperty.OverrideMetadata( typeof( SiCStepMenuPresenter ), new FrameworkPropertyMetadata( defaultItemsPanelTemplate ) );
		}

		[NotNull]
		protected override DependencyObject GetContainerForItemOverride()
		{
			return new SiCStepMenu();
		}

		protected override Boolean IsItemItsOwnContainerOverride( [NotNull] Object item )
		{
			return item is SiCStepMenu;
		}

		[NotNull]
		private IEnumerable<SiCStepMenu> GetStepMenus()
		{
			for ( var i = 0; i < this.Items.Count; i++ )
			{
				// Containers not yet generated come back null and are skipped, so the sequence can
				// be shorter than Items.
				var sm = this.ItemContainerGenerator.ContainerFromIndex( i ) as SiCStepMenu;
				if ( sm != null )
				{
					yield return sm;
				}
			}
		}

		private Boolean Overlaps( [NotNull] SiCStepMenu stepMenu, Rect rect )
		{
			return SiCContentArea.GetVisualContentBounds( stepMenu, this ).IntersectsWith( rect );
		}
	}
}
