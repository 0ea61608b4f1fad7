/* Stand-in for the maker's native tone mapper Xxx6000.dll, which can't be had.
 * Written from the calls in AlgorithmImpl.tonemap, which tells the method by the tables it
 * hands over. Every method takes lumoffset as the exposure, raises the colour ratios to gamma
 * and writes 24-bit BGR rows with the line padding:
 * - Tmo1 (sRGB, no sRGBinv): a global compression curve of the luminance; intensity sets how
 *   strongly the highlights are compressed, light lifts the shadows.
 * - the local method (sRGBinv, no sRGB): each pixel's log luminance against a blurred local
 *   average of it; intensity compresses that average, keeping the local contrast, and light
 *   lifts the regions darker than middle grey.
 * - Tmo3 (all tables): a logarithmic mapping of the luminance against lumMax, with intensity
 *   as its bias.
 * - gamma-only (neither): the exposure and the sRGB encoding, without compression.
 */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>

typedef void (*Progress)(int percent);

/* NativeTmoParam, in the order of the C# struct. data holds the blue, green and red
 * planes relative to lum; lumout gets the tone-mapped luminance 0..255. */
typedef struct
{
    int w, h;
    float *data, *lum, *lumout;
    float lumMax, lumMin, intensity, lumoffset, gamma, light;
    unsigned char *res_data;
    int lineOffset;
    float *sRGB, *sRGBinv, *sRGBLOG, *EXP_LUT, *POW8_LUT;
} NativeTmoParam;

enum { GAMMA_ONLY, GLOBAL, LOCAL, LOGARITHMIC };

static float clamp01(float v)
{
    return !(v > 0) ? 0 : (v > 1 ? 1 : v);
}

/* sRGB holds 4096 steps of linear 0..1. */
static float encode(const NativeTmoParam *p, float v)
{
    if (p->sRGB)
        return p->sRGB[(int)(v * 4095.0f + 0.5f)];
    return v <= 0.0031308f ? 12.92f * v : 1.055f * powf(v, 1 / 2.4f) - 0.055f;
}

static unsigned char toByte(float v)
{
    return (unsigned char)(clamp01(v) * 255.0f + 0.5f);
}

/* An image held on disk (data is null) is read from dir: the planes blue, green, red and
 * luminance, one after another. */
static float *readCache(const char *dir, size_t plane)
{
    FILE *f = dir && *dir ? fopen(dir, "rb") : NULL;
    float *all = f ? malloc(4 * plane * sizeof(float)) : NULL;
    if (all && fread(all, sizeof(float), 4 * plane, f) != 4 * plane)
    {
        free(all);
        all = NULL;
    }
    if (f)
        fclose(f);
    return all;
}

/* One pass of a box blur of radius r along n samples step apart, edges repeated. */
static void boxLine(float *v, float *tmp, int n, size_t step, int r)
{
    double sum = 0;
    for (int i = -r - 1; i < r; i++)
        sum += v[(i < 0 ? 0 : (i < n ? i : n - 1)) * step];
    for (int i = 0; i < n; i++)
    {
        int in = i + r < n ? i + r : n - 1, out = i - r - 1 < 0 ? 0 : i - r - 1;
        sum += v[in * step] - v[out * step];
        tmp[i] = (float)(sum / (2 * r + 1));
    }
    for (int i = 0; i < n; i++)
        v[i * step] = tmp[i];
}

/* Three box passes each way come close to a Gaussian of about radius r. */
static int blur(float *v, int w, int h, int r)
{
    float *tmp = malloc((w > h ? w : h) * sizeof(float));
    if (tmp == NULL)
        return 0;
    for (int pass = 0; pass < 3; pass++)
    {
        for (int y = 0; y < h; y++)
            boxLine(v + (size_t)y * w, tmp, w, 1, r);
        for (int x = 0; x < w; x++)
            boxLine(v + x, tmp, h, w, r);
    }
    free(tmp);
    return 1;
}

void XDll(NativeTmoParam *p, Progress prog, const char *dir)
{
    int w = p->w, h = p->h;
    size_t plane = (size_t)w * h;
    float *cache = NULL, *base = NULL;
    const float *data = p->data, *lum = p->lum;
    int method = p->sRGB ? (p->sRGBinv ? LOGARITHMIC : GLOBAL) : (p->sRGBinv ? LOCAL : GAMMA_ONLY);
    if (data == NULL)
    {
        cache = readCache(dir, plane);
        if (cache == NULL)
            return;
        data = cache;
        lum = cache + 3 * plane;
    }
    float lumMax = p->lumMax;
    if (!(lumMax > 0))
        for (size_t i = 0; i < plane; i++)
            if (lum[i] > lumMax)
                lumMax = lum[i];
    float scale = 0.18f / exp2f(p->lumoffset);
    float white = lumMax * scale;
    float white2 = white > 1 ? white * white : 1;
    float k = clamp01(p->intensity), light = clamp01(p->light);
    float fill = 1.0f - 0.5f * light;
    float bias = logf(0.5f + 0.5f * k) / logf(0.5f), logWhite = log10f(1 + white);
    const float logGrey = logf(0.18f);
    if (method == LOCAL)
    {
        base = malloc(plane * sizeof(float));
        for (size_t i = 0; base && i < plane; i++)
            base[i] = logf(lum[i] * scale + 1e-6f);
        if (base == NULL || !blur(base, w, h, (w > h ? w : h) / 24 + 1))
        {
            free(base);
            free(cache);
            return;
        }
    }
    unsigned char *out = p->res_data;
    for (int y = 0; y < h; y++)
    {
        for (int x = 0; x < w; x++)
        {
            size_t i = (size_t)y * w + x;
            float Ls = lum[i] * scale, Ld;
            if (method == GLOBAL)
            {
                float Lc = Ls * (1 + Ls / white2) / (1 + Ls);
                Ld = powf(clamp01(k * Lc + (1 - k) * (Ls > 1 ? 1 : Ls)), fill);
            }
            else if (method == LOCAL)
            {
                float B = base[i] - logGrey, f = 1 - 0.8f * k;
                if (B < 0)
                    f *= 1 - 0.6f * light;
                Ld = expf(logf(Ls + 1e-6f) - base[i] + logGrey + B * f);
            }
            else if (method == LOGARITHMIC)
                Ld = logf(1 + Ls) / (logWhite * logf(2 + 8 * powf(Ls / white, bias)));
            else
                Ld = Ls;
            float D = encode(p, clamp01(Ld));
            if (p->lumout)
                p->lumout[i] = D * 255.0f;
            for (int c = 0; c < 3; c++)
                *out++ = toByte(D * powf(data[c * plane + i], p->gamma));
        }
        out += p->lineOffset;
        if (prog && (y % 64 == 0 || y == h - 1))
            prog((int)(100L * (y + 1) / h));
    }
    free(base);
    free(cache);
}
