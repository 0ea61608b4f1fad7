/*
 * Hands out a single, lazily created implementation for each manager interface. Each getter takes
 * the shared sync lock, returns the cached field if it is set, and otherwise builds the
 * implementation and stores it, so concurrent first calls all get the same instance.
 */
using com.imaging.appbase.manager.impl;
using com.imaging.appbase.model.algorithm;
using com.imaging.appbase.model.algorithm.impl;

namespace com.imaging.appbase.manager
{
    /// <summary>
    /// The one instance of each manager, made on first use.
    /// </summary>
    public static class GlobalManager
    {
        /// <summary>
        /// One lock object guards all six fields, so while one getter builds a first instance the
        /// other getters wait briefly.
        /// </summary>
        private static readonly object sync = new object();
        private static IAuthManager authManager;
        private static IInputManager inputManager;
        private static IOutputManager outputManager;
        private static IXImageManager ximageManager;
        private static IAlgorithm algorithmManager;
        private static IProcessorManager processorManager;

        public static IAuthManager getAuthManager()
        {
            // The constructor runs only while the field is null; its result is stored and returned
            // in one expression.
            lock (sync) return authManager ?? (authManager = new AuthManagerImpl());
        }

        public static IInputManager getInputManager()
        {
            lock (sync) return inputManager ?? (inputManager = new InputManagerImpl());
        }

        public static IOutputManager getOutputManager()
        {
            lock (sync) return outputManager ?? (outputManager = new OutputManagerImpl());
        }

        public static IXImageManager getIXImageManager()
        {
            lock (sync) return ximageManager ?? (ximageManager = new XImageManagerImpl());
        }

        public static IAlgorithm getAlgorithmManager()
        {
            lock (sync) return algorithmManager ?? (algorithmManager = new AlgorithmImpl());
        }

        public static IProcessorManager getProcessorManager()
        {
            lock (sync) return processorManager ?? (processorManager = new ProcessorManagerImpl());
        }
    }
}
