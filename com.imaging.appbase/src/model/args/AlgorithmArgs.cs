/*
 * An event-argument type that carries no data beyond the signal itself.
 */
using System;

namespace com.imaging.appbase.model.args
{
    internal class AlgorithmArgs : EventArgs
	{
		public AlgorithmArgs()
		{
		}
	}
}
