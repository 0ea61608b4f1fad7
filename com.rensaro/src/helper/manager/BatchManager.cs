using com.rensaro.helper.model.param;

namespace com.rensaro.helper.manager
{
    /// <summary>
    /// Keeps the one batch processor, whose handlers stay across runs.
    /// </summary>
    public class BatchManager
    {
        private readonly BatchProcessor batchProcessor = new BatchProcessor();

        public BatchProcessor getBatchProcessor()
        {
            return batchProcessor;
        }

        public void runBatchProcessor(BatchParam p)
        {
            batchProcessor.start(p);
        }
    }
}
