/* Stand-in for the maker's native aligner Alignment_Sift.dll, which can't be had. Written
 * from the call in AlgorithmImpl.align: it keeps the images and their size as they are. */
void align(void **data, int *width, int *height, int isRaw, int num, int iRotateStepNum, float fRotateStepValue,
           int iLevel, int bOnlyShift, int bGradient)
{
}
