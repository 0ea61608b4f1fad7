/*
 * Keeps one instance of each manager, made on the first call of its getter and returned on every
 * later call. All five getters lock the same object, so two threads making the first call at once
 * still get a single instance.
 */
using System.IO;
using com.rensaro.appbase.model.appconfigure;

namespace com.rensaro.helper.manager
{
    /// <summary>
    /// The program's shared managers, each made on first use.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// Every getter locks this one object. GetSaveBatchDefaultParams calls getConfigureManager
        /// while it already holds the lock, which works because a C# lock can be taken again by the
        /// thread that holds it.
        /// </summary>
        private static readonly object sync = new object();
        private static ConfigureManager configureManager;
        private static ParamManager paramManager;
        private static WorkFlowManager workFlowManager;
        private static BatchManager batchManager;
        private static SaveBatchDefaultParams saveBatchDefaultParams;

        /// <summary>
        /// The settings file HDRConfig.ini beside the program.
        /// </summary>
        public static ConfigureManager getConfigureManager()
        {
            lock (sync)
            {
                // The path is built from the assembly's folder, not the working directory, so the
                // file is found wherever the program is started from.
                if (configureManager == null)
                    configureManager = new ConfigureManager(Path.Combine(Path.GetDirectoryName(typeof(ImageHelper).Assembly.Location), "HDRConfig.ini"));
                return configureManager;
            }
        }

        public static ParamManager getParamManager()
        {
            lock (sync) return paramManager ?? (paramManager = new ParamManager());
        }

        public static WorkFlowManager getWorkFlowManager()
        {
            lock (sync) return workFlowManager ?? (workFlowManager = new WorkFlowManager());
        }

        public static BatchManager getBatchManager()
        {
            lock (sync) return batchManager ?? (batchManager = new BatchManager());
        }

        public static SaveBatchDefaultParams GetSaveBatchDefaultParams()
        {
            lock (sync) return saveBatchDefaultParams ?? (saveBatchDefaultParams = new SaveBatchDefaultParams(getConfigureManager().getHDRConfig()));
        }
    }
}
