/*
 * Defines the exceptions for script and launch-path failures, and the load event arguments whose
 * message the Load handler fills in.
 */
using Ixrorio.Exceptions;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.DocumentFiler;

namespace Ixrorio.App
{
	public class InvalidScriptException :
    IxrorioException	{
		public InvalidScriptException(string msg) : base (msg) {}
	}
	
	public class LaunchPathNotImplementedException :
    IxrorioException	{
		public LaunchPathNotImplementedException() : base () {}
	}
	
	public class LoadEventArgs : PathEventArgs {
		
		public ILoadFileMessage LoadFileMessage;		
			
		public LoadEventArgs (string path) : base (path) {
			// Created up front, so callers can read a result even if no handler replaces it.
			LoadFileMessage = new LoadFileMessage ();
		}

	}
}
