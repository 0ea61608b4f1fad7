/* Stand-in for the maker's native merge engine hdrmerge.dll, which can't be had.
 * Written from the calls in AlgorithmImpl.merge8. hmAlign moves each exposure onto the
 * first one by the translation align.h finds over five pyramid levels. The merge is the
 * weighted average of the exposures' linear values divided by each exposure. Images hold
 * three planes of w*h samples: blue, green, red.
 */
#include "align.h"

/* Constant.Merge_result: per plane a table of h row pointers to w floats;
 * b, g and r are the colour relative to lum, the luminance. */
typedef struct
{
    float **r, **g, **b, **lum;
} MergeResult;

typedef struct
{
    int w, h, n, bits;
    void **src;
    float *ev;
} Merger;

static Merger *create(void **data, int w, int h, int n, int bits)
{
    Merger *m = calloc(1, sizeof(Merger));
    if (m == NULL || w <= 0 || h <= 0 || n <= 0)
    {
        free(m);
        return NULL;
    }
    m->w = w;
    m->h = h;
    m->n = n;
    m->bits = bits;
    m->src = malloc(n * sizeof(void *));
    m->ev = malloc(n * sizeof(float));
    for (int i = 0; i < n; i++)
    {
        m->src[i] = data[i];
        m->ev[i] = (float)(1 << i);
    }
    return m;
}

void *hmCreateMerger8(unsigned char **data, int w, int h, int n)
{
    return create((void **)data, w, h, n, 8);
}

void *hmCreateMerger16(unsigned short **data, int w, int h, int n)
{
    return create((void **)data, w, h, n, 16);
}

/* ev: the exposure of each image, relative. */
int hmSetEV(Merger *m, const float *ev, int isTrue)
{
    for (int i = 0; i < m->n; i++)
        if (ev[i] > 0)
            m->ev[i] = ev[i];
    return 1;
}

int hmAlign(Merger *m, int *nw, int *nh, Progress prog)
{
    *nw = m->w;
    *nh = m->h;
    return alignImages(m->src, m->w, m->h, m->bits, m->n, 5, 0, 0, prog);
}

static float **rows(int w, int h)
{
    float **t = malloc(h * sizeof(float *));
    float *block = malloc((size_t)w * h * sizeof(float));
    if (t == NULL || block == NULL)
    {
        free(t);
        free(block);
        return NULL;
    }
    for (int y = 0; y < h; y++)
        t[y] = block + (size_t)y * w;
    return t;
}

static void freeRows(float **t)
{
    if (t)
    {
        free(t[0]);
        free(t);
    }
}

void hmDestroyResult(MergeResult *res)
{
    if (res == NULL)
        return;
    freeRows(res->r);
    freeRows(res->g);
    freeRows(res->b);
    freeRows(res->lum);
    free(res);
}

static float sample(const Merger *m, int image, size_t index)
{
    if (m->bits == 8)
        return ((unsigned char *)m->src[image])[index] / 255.0f;
    return ((unsigned short *)m->src[image])[index] / 65535.0f;
}

static float toLinear(float v, int linear)
{
    if (linear)
        return v;
    return v <= 0.04045f ? v / 12.92f : powf((v + 0.055f) / 1.055f, 2.4f);
}

/* Images are ordered from the shortest exposure to the longest. A sample weighs by its
 * distance from black and white; where every sample is clipped the shortest exposure
 * (bright areas) or the longest (dark areas) is taken. */
int hmMergeN(Merger *m, float *det, MergeResult **result, float *dynamic, int linear, Progress prog)
{
    int w = m->w, h = m->h;
    size_t plane = (size_t)w * h;
    MergeResult *res = calloc(1, sizeof(MergeResult));
    if (res == NULL)
        return 0;
    res->r = rows(w, h);
    res->g = rows(w, h);
    res->b = rows(w, h);
    res->lum = rows(w, h);
    if (!res->r || !res->g || !res->b || !res->lum)
    {
        hmDestroyResult(res);
        return 0;
    }
    float lumMax = 0, lumMin = INFINITY;
    for (int y = 0; y < h; y++)
    {
        for (int x = 0; x < w; x++)
        {
            size_t idx = (size_t)y * w + x;
            float rad[3];
            for (int c = 0; c < 3; c++)
            {
                float sum = 0, wsum = 0, mean = 0;
                for (int i = 0; i < m->n; i++)
                {
                    float v = sample(m, i, c * plane + idx);
                    float wgt = v <= 0.5f ? v : 1.0f - v;
                    sum += wgt * toLinear(v, linear) / m->ev[i];
                    wsum += wgt;
                    mean += v;
                }
                if (wsum > 1e-6f)
                    rad[c] = sum / wsum;
                else
                {
                    int i = mean / m->n >= 0.5f ? 0 : m->n - 1;
                    rad[c] = toLinear(sample(m, i, c * plane + idx), linear) / m->ev[i];
                }
            }
            float L = 0.0722f * rad[0] + 0.7152f * rad[1] + 0.2126f * rad[2];
            if (L < 1e-9f)
            {
                L = 1e-9f;
                rad[0] = rad[1] = rad[2] = L;
            }
            res->b[y][x] = rad[0] / L;
            res->g[y][x] = rad[1] / L;
            res->r[y][x] = rad[2] / L;
            res->lum[y][x] = L;
            if (L > lumMax)
                lumMax = L;
            if (L < lumMin)
                lumMin = L;
        }
        if (prog && (y % 64 == 0 || y == h - 1))
            prog((int)(100L * (y + 1) / h));
    }
    *dynamic = log2f(lumMax / lumMin);
    *result = res;
    return 1;
}

/* Fills the preview by point sampling the full image (when it is given) and computes the
 * luminance range, the lower bound within dynrange stops of the maximum, and the best
 * offset: log2 of the log-average luminance. Without the full image the filled preview
 * is used. */
void hmCalculateFactor(Merger *m, float *preview, float *pvlum, int pw, int ph, float *lumMax, float *lumMin,
                       float *outPhoto, float *hfilum, float dynrange, float *lumDynMin, float *bestLumOffset)
{
    int w = m->w, h = m->h;
    int shrink = w / pw > 0 ? w / pw : 1;
    size_t plane = (size_t)w * h, pplane = (size_t)pw * ph;
    if (outPhoto && hfilum)
    {
        for (int y = 0; y < ph; y++)
            for (int x = 0; x < pw; x++)
            {
                size_t from = (size_t)y * shrink * w + (size_t)x * shrink, to = (size_t)y * pw + x;
                for (int c = 0; c < 3; c++)
                    preview[c * pplane + to] = outPhoto[c * plane + from];
                pvlum[to] = hfilum[from];
            }
    }
    const float *lum = hfilum ? hfilum : pvlum;
    size_t count = hfilum ? plane : pplane;
    float max = 0, min = INFINITY;
    double logSum = 0;
    for (size_t i = 0; i < count; i++)
    {
        float L = lum[i];
        if (L > max)
            max = L;
        if (L > 0 && L < min)
            min = L;
        logSum += log(L > 1e-9f ? L : 1e-9f);
    }
    *lumMax = max;
    *lumMin = min;
    *lumDynMin = dynrange > 0 && max / exp2f(dynrange) > min ? max / exp2f(dynrange) : min;
    *bestLumOffset = (float)(logSum / count / log(2.0));
}

void hmDestroyMerger(Merger *m)
{
    if (m == NULL)
        return;
    free(m->src);
    free(m->ev);
    free(m);
}
