/*
 * Declares one call that shows the parental control and an AgeConfirmed event that carries no
 * data.
 */
using System;
using JetBrains.Annotations;

namespace QuaroLor
{
	public interface IParentalControl
	{
		void ShowParentalControl();
		event Action AgeConfirmed;
	}
}
