/* Stand-in for the maker's native aligner Alignment.dll, which can't be had. Written from
 * the call in AlgorithmImpl.align: it keeps the images and their size as they are and
 * reports its progress. */
typedef void (*Progress)(int percent);

void alignOut(void **data, int *width, int *height, int isRaw, int num, int iRotateStepNum, float fRotateStepValue,
              int iLevel, int bOnlyShift, int bGradient, Progress prog)
{
    if (prog)
    {
        prog(0);
        prog(100);
    }
}
