/*
 * Forces several WPF libraries to load early by constructing one throwaway instance of a type from
 * each; no object is kept.
 */
using SolvaRel.HelpWindow.ToolTipModlessWindow;
using SolvaRel.Wpf.Common;
using SolvaRel.Wpf.Controls;
using SolvaRel.Wpf.Extensions;
using SolvaRel.Wpf.Styles;

using Ac.WpfControls;

using Microsoft.Xaml.Behaviors.Media;

namespace SolvaRel.Wpf.Preload
{
	public static class Preloader
	{
		// клас зі статичним методом завантаження
		public static void Load()
		{
			// створювання об'єктів з без коду
			new SolvaRel.Wpf.Extensions.WpfStylesPreload();
			// Both namespaces declare WpfStylesPreload, so full names pick each one.
			new SolvaRel.Wpf.Styles.WpfStylesPreload();
			new SolvaRel.Wpf.Controls.Preload();
			new SolvaRel.Wpf.Common.Preload();
			new IntegerUpDown();
			new TextChangedBehavior();
			new HelpItem();
			new PlaySoundAction();
		}
	}
}
