/*
 * Event payload sent from processors to progress and completion subscribers. It carries the kind
 * of job, the stage within it, a per-stage percentage, and error details. The type has no public
 * setter, so subclasses such as SingleLoadArgs fix it in their constructor.
 */
using System;

namespace com.imaging.appbase.model.args
{
    public class ProgressArgs : EventArgs
    {
        /// <summary>
        /// Stage values come in bands of ten per phase: 0s for loading, 10s for merge, 20s for tone
        /// mapping and 30s for align. Within a band, +0 is begin, +1 is running and +2 is end.
        /// Init, Running and Completed share values with the tone-map stages, so they compare equal
        /// to them.
        /// </summary>
        public enum ProgressStage : int
        {
            LoadingFilesBegin = 0, 
            LoadingFiles = 1, 
            LoadingFilesEnd = 2, 

            AlignBegin = 30, 
            Aligning = 31, 
            AlignEnd = 32, 

            MergeBegin = 10, 
            Merging = 11, 
            MergeEnd = 12, 

            ToneMapBegin = 20, 
            ToneMapping = 21, 
            ToneMapEnd = 22,

            // The tone-mapping window's names for the tone-map stages.
            Init = ToneMapBegin,
            Running = ToneMapping,
            Completed = ToneMapEnd
        }

        public enum ProgressType : int
        {
            MergeLoad = 1, 
            SingleLoad = 2, 

            ToneMap = 10
        }

        /// <summary>
        /// Unless a subclass overwrites it, every payload reports ToneMap.
        /// </summary>
        protected ProgressType _progType = ProgressType.ToneMap;
        public ProgressType ProgType
        {
            get
            {
                return _progType;
            }
        }


        protected ProgressStage _progressStage = ProgressStage.ToneMapping;
        public ProgressStage ProgStage
        {
            get
            {
                return _progressStage;
            }
            set
            {
                _progressStage = value;
            }
        }


        /// <summary>
        /// Set together with ExceptionInfo when a run fails; it then rides on the completion event.
        /// </summary>
        private bool _error = false;
        public bool Error
        {
            get
            {
                return _error;
            }
            set
            {
                _error = value;
            }
        }


        private Exception _ex = null;
        public Exception ExceptionInfo
        {
            get
            {
                return _ex;
            }
            set
            {
                _ex = value;
            }
        }


        /// <summary>
        /// This percentage is relative to the current stage, not to the whole job.
        /// </summary>
        private double _percent = 0.0;
        public double FinishPercentForStage
        {
            get
            {
                return _percent;
            }
            set
            {
                _percent = value;
            }
        }
    }

    internal class SingleLoadArgs : ProgressArgs
    {
        public SingleLoadArgs()
        {
            _progType = ProgressType.SingleLoad;
        }
    }
}
