/*
 * Stand-in for device.wtq, the simulator's native USB library (see PelbeNor/SECG40.cs), which
 * cannot be had here. Built by the csproj on non-Windows hosts into a file named device.wtq.
 * It keeps every setting it is given, reports itself connected from Init, and a worker thread
 * reports points of the signal as set (time in s, amplitude in mV) to the time-amplitude
 * callbacks: the JJG hysteresis signal as the rectangle pulse, the YY1079 ramp rising 600 mV each
 * period, ATC as the samples loaded by LoadECGbin. When SECG_DEVICE_LOG names a file, each call
 * is appended to it as one line: the export name and its arguments.
 * Firmware files for LoadBinFile: at least 8 bytes, starting with "SECGFW", then one byte main
 * version and one byte sub version.
 * The licence store is empty: GetLicenseKey returns NULL and WriteLicenseKey keeps nothing.
 * Marshaling: bool parameters are 4-byte int, Unicode strings are UTF-16, ref byte[] is
 * uint8_t**, the I1 returns are 1-byte bool.
 */
#include <math.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define EXPORT __attribute__((visibility("default")))
#define PI 3.14159265358979

typedef void (*connected_cb)(int connected);   /* C# bool parameter: 4-byte int */
typedef void (*void_cb)(void);
typedef void (*time_amp_cb)(double time, double amp);
typedef void (*double_cb)(double v);
typedef void (*int_cb)(int v);
typedef void (*burn_cb)(int state, int percent);

/* Output functions, in the order of PelbeNor.OutputFunction. */
enum { OFF, SINE, TRIANGLE, SQUARE, RECT_PULSE, TRI_PULSE, EXPONENTIAL, ECG, SPECIAL, ECG_FILE, JJG, RAMP600, ATC };

static pthread_mutex_t mtx = PTHREAD_MUTEX_INITIALIZER;
static pthread_t worker;
static int running;
static connected_cb cb_connected;
static void_cb cb_rawstop;
static time_amp_cb cb_timeamp, cb_pacing;
static double_cb cb_freq;
static int_cb cb_func, cb_error;

static int func, leads[10], pace_mode, baseline, noise_freq, special227 = -1, special251 = -1;
static int dc, dc_var, dc_common, impedance, drift, dyn_on, scan_on, scan_ecg, scan_dur, loop_play;
static unsigned pace_rate = 60, overshoot;
static double amp = 1, freq = 1, pulse_w = 100, qrs = 100, twave = 0.2, pace_amp, pace_dur = 2;
static double over_amp, noise_amp, dyn_amp, dyn_freq, scan_start, scan_stop;
static double *file_data, file_rate;
static int file_len;
static double t_now, scan_t, file_pos;
static int fw_main = 4, fw_sub = 2, bin_main = -1, bin_sub;
static char fw_text[16] = "4.2";

static void logf_(const char *fmt, ...)
{
    const char *path = getenv("SECG_DEVICE_LOG");
    if (!path || !*path)
        return;
    FILE *f = fopen(path, "a");
    if (!f)
        return;
    va_list ap;
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
}

/* UTF-16 path to UTF-8 (enough for file names). */
static char *path8(const uint16_t *s)
{
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        unsigned c = s[i] == '\\' ? '/' : s[i];   /* the callers' paths are Windows paths */
        if (c < 0x80) *p++ = (char)c;
        else if (c < 0x800) { *p++ = 0xC0 | (c >> 6); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xE0 | (c >> 12); *p++ = 0x80 | ((c >> 6) & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return out;
}

/* The output at time t, from the held settings (mV). Called with mtx held. */
static double output_at(double t, double f)
{
    double ph = f > 0 ? fmod(t * f, 1.0) : 0, period = f > 0 ? 1 / f : 1;
    double in_pulse = ph * period * 1000 / pulse_w;
    switch (func) {
    case SINE: return amp / 2 * sin(2 * PI * ph);
    case TRIANGLE: return amp * (ph < 0.5 ? 2 * ph : 2 - 2 * ph) - amp / 2;
    case SQUARE: return ph < 0.5 ? amp / 2 : -amp / 2;
    case JJG:
    case RECT_PULSE: return in_pulse < 1 ? amp : 0;
    case TRI_PULSE: return in_pulse < 1 ? amp * (in_pulse < 0.5 ? 2 * in_pulse : 2 - 2 * in_pulse) : 0;
    case EXPONENTIAL: return amp * exp(-ph * period / 0.2);
    case ECG: {
        double ms = ph * period * 1000, q = ms / qrs;
        double v = q < 1 ? amp * (q < 0.5 ? 2 * q : 2 - 2 * q) : 0;
        double tw = (ms - qrs - 200) / 80;
        return v + (fabs(tw) < 1 ? twave * cos(tw * PI / 2) : 0);
    }
    case SPECIAL:
        return special251 >= 0 ? (ph < 0.5 ? amp / 2 : -amp / 2) : (special227 >= 0 ? amp * sin(2 * PI * ph) : 0);
    case RAMP600: return 600 * ph;
    case ATC:
    case ECG_FILE: return file_len ? file_data[(int)file_pos % file_len] / 1000 : 0;
    default: return 0;
    }
}

static void *run(void *arg)
{
    const double dt = 0.004;     /* 250 points per second, reported every 40 ms */
    struct timespec wait = { 0, 40000000 };
    (void)arg;
    while (1) {
        double pts[10][3], f = 0;
        int n = 0, stopped = 0;
        time_amp_cb ta, pa;
        double_cb fc;
        void_cb rs;
        int_cb mf;
        pthread_mutex_lock(&mtx);
        if (!running) { pthread_mutex_unlock(&mtx); break; }
        f = freq;
        if (scan_on && func == SINE && scan_dur > 0) {
            scan_t = fmod(scan_t + 10 * dt, scan_dur);
            f = scan_start + (scan_stop - scan_start) * scan_t / scan_dur;
        }
        for (; n < 10; n++) {
            double t = t_now + n * dt, pp = pace_rate ? fmod(t * pace_rate / 60.0, 1.0) * 60000.0 / pace_rate : 1e9;
            pts[n][0] = t;
            pts[n][1] = output_at(t, f);
            pts[n][2] = func == ECG && pp < pace_dur ? pace_amp : 0;
            if ((func == ECG_FILE || func == ATC) && file_len && (file_pos += file_rate * dt) >= file_len && !loop_play) {
                func = OFF;
                file_pos = 0;
                stopped = 1;
            }
        }
        t_now += 10 * dt;
        ta = cb_timeamp; pa = cb_pacing; fc = scan_on ? cb_freq : NULL; rs = cb_rawstop; mf = cb_func;
        pthread_mutex_unlock(&mtx);
        for (int i = 0; i < n; i++) {
            if (ta) ta(pts[i][0], pts[i][1]);
            if (pa) pa(pts[i][0], pts[i][2]);
        }
        if (fc) fc(f);
        if (stopped && rs) rs();
        if (stopped && mf) mf(OFF);
        nanosleep(&wait, NULL);
    }
    return NULL;
}

EXPORT bool Init(connected_cb cb)
{
    logf_("Init");
    pthread_mutex_lock(&mtx);
    cb_connected = cb;
    int start = !running;
    running = 1;
    pthread_mutex_unlock(&mtx);
    if (start)
        pthread_create(&worker, NULL, run, NULL);
    if (cb)
        cb(1);
    return true;
}

EXPORT void Close(void)
{
    logf_("Close");
    pthread_mutex_lock(&mtx);
    int was = running;
    running = 0;
    cb_connected = NULL; cb_rawstop = NULL; cb_timeamp = cb_pacing = NULL;
    cb_freq = NULL; cb_func = cb_error = NULL;
    pthread_mutex_unlock(&mtx);
    if (was)
        pthread_join(worker, NULL);
}

EXPORT const char *GetSerialNumber(void) { return "SIM-000001"; }
EXPORT const char *GetHWInfo(void) { return "Stand-in simulator (no device)"; }
EXPORT const char *GetFWVersion(void) { return fw_text; }
EXPORT const char *GetHWVersion(void) { return "4.0"; }
EXPORT bool IsVersion4(void) { return true; }

#define REGISTER(name, type, var) \
    EXPORT void name(type cb) { pthread_mutex_lock(&mtx); var = cb; pthread_mutex_unlock(&mtx); logf_(#name); }
REGISTER(RegisterRawDataStopCB, void_cb, cb_rawstop)
REGISTER(RegisterTimeAmpCB, time_amp_cb, cb_timeamp)
REGISTER(RegisterPacingTimeAmpCB, time_amp_cb, cb_pacing)
REGISTER(RegisterSyncFreqCB, double_cb, cb_freq)
REGISTER(RegisterSyncMainFuncCB, int_cb, cb_func)
REGISTER(RegisterErrorCallback, int_cb, cb_error)

/* A setter that keeps one value and logs it. */
#define SETTER(name, type, var, fmt) \
    EXPORT int name(type v) { pthread_mutex_lock(&mtx); var = v; pthread_mutex_unlock(&mtx); logf_(#name " " fmt, v); return 0; }
SETTER(SetOutputFunc, int, func, "%d")
SETTER(SetAmplitude, double, amp, "%g")
SETTER(SetFrequency, double, freq, "%g")
SETTER(SetDCOffset, int, dc, "%d")
SETTER(SetDCOffsetVariableMode, int, dc_var, "%d")
SETTER(SetDCOffsetCommoneMode, int, dc_common, "%d")
SETTER(SetPulseWidth, double, pulse_w, "%g")
SETTER(SetInputImpedanceMode, int, impedance, "%d")
SETTER(SetPacingPulseMode, int, pace_mode, "%d")
SETTER(SetQRSDuration, double, qrs, "%g")
SETTER(SetTWave, double, twave, "%g")
SETTER(SetPacingAmplitude, double, pace_amp, "%g")
SETTER(SetPacingDuration, double, pace_dur, "%g")
SETTER(SetPacingRate, unsigned, pace_rate, "%u")
SETTER(SetOvershootTimeConstant, unsigned, overshoot, "%u")
SETTER(SetPacingOvershootAmp, double, over_amp, "%g")
SETTER(SetBaselineResetTest, int, baseline, "%d")
SETTER(SetECG2_27_AAMIDriftTest, int, drift, "%d")
SETTER(SetFreqScanECG, int, scan_ecg, "%d")
SETTER(EnablePlayRawDataLoop, int, loop_play, "%d")

EXPORT int SetSpecialWave227(int w)
{
    pthread_mutex_lock(&mtx); special227 = w; special251 = -1; pthread_mutex_unlock(&mtx);
    logf_("SetSpecialWave227 %d", w);
    return 0;
}

EXPORT int SetSpecialWave251(int w)
{
    pthread_mutex_lock(&mtx); special251 = w; special227 = -1; pthread_mutex_unlock(&mtx);
    logf_("SetSpecialWave251 %d", w);
    return 0;
}

EXPORT double GetFrequency(void) { return freq; }

EXPORT int SetOutputLead(int lead, int on)
{
    if (lead < 0 || lead > 9)
        return -1;
    leads[lead] = on;
    logf_("SetOutputLead %d %d", lead, on);
    return 0;
}

EXPORT int SetECG2_27_Noise(int f, double a)
{
    noise_freq = f; noise_amp = a;
    logf_("SetECG2_27_Noise %d %g", f, a);
    return 0;
}

EXPORT int SetDynamicRangeTest(int on, double a, double f)
{
    dyn_on = on; dyn_amp = a; dyn_freq = f;
    logf_("SetDynamicRangeTest %d %g %g", on, a, f);
    return 0;
}

EXPORT int SetFreqScanSine(int on, double start, double stop, int duration)
{
    pthread_mutex_lock(&mtx);
    scan_on = on; scan_start = start; scan_stop = stop; scan_dur = duration; scan_t = 0;
    pthread_mutex_unlock(&mtx);
    logf_("SetFreqScanSine %d %g %g %d", on, start, stop, duration);
    return 0;
}

/* Keeps samples (uV) for playback; n == 0 on a read failure. */
static int keep_samples(double *d, int n, double rate, const char *name, const char *p)
{
    logf_("%s %s", name, p);
    if (n <= 0) { free(d); return -1; }
    pthread_mutex_lock(&mtx);
    free(file_data);
    file_data = d; file_len = n; file_rate = rate; file_pos = 0;
    pthread_mutex_unlock(&mtx);
    return 0;
}

/* Text file: line 1 rate, line 2 count, then one sample (uV) per line. */
EXPORT int LoadECGtxt(const uint16_t *file)
{
    char *p = path8(file);
    FILE *f = fopen(p, "r");
    double rate = 0, *d = NULL;
    int n = 0, count = 0;
    if (f && fscanf(f, "%lf %d", &rate, &count) == 2 && count > 0) {
        d = malloc(sizeof(double) * count);
        while (n < count && fscanf(f, "%lf", &d[n]) == 1) n++;
    }
    if (f) fclose(f);
    int r = keep_samples(d, n, rate, "LoadECGtxt", p);
    free(p);
    return r;
}

/* Binary file, big-endian: u16 rate, u32 count, then i16 samples (uV). */
EXPORT int LoadECGbin(const uint16_t *file)
{
    char *p = path8(file);
    FILE *f = fopen(p, "rb");
    unsigned char h[6], s[2];
    double *d = NULL, rate = 0;
    int n = 0;
    if (f && fread(h, 1, 6, f) == 6) {
        int count = (h[2] << 24) | (h[3] << 16) | (h[4] << 8) | h[5];
        rate = (h[0] << 8) | h[1];
        d = malloc(sizeof(double) * (count > 0 ? count : 1));
        while (n < count && fread(s, 1, 2, f) == 2) d[n++] = (int16_t)(s[0] << 8 | s[1]);
    }
    if (f) fclose(f);
    int r = keep_samples(d, n, rate, "LoadECGbin", p);
    free(p);
    return r;
}

/* EDF is not decoded here: the file must exist, and the output plays a flat line. */
EXPORT int LoadECGedf(const uint16_t *file, int index)
{
    char *p = path8(file);
    FILE *f = fopen(p, "rb");
    logf_("LoadECGedf %s %d", p, index);
    free(p);
    if (!f)
        return -1;
    fclose(f);
    pthread_mutex_lock(&mtx);
    free(file_data);
    file_data = NULL; file_len = 0;
    pthread_mutex_unlock(&mtx);
    return 0;
}

EXPORT const char *GetLicenseKey(void) { logf_("GetLicenseKey"); return NULL; }
EXPORT void WriteLicenseKey(uint8_t **key, int len, int offset) { (void)key; logf_("WriteLicenseKey %d %d", len, offset); }

/* No serial port behind the stand-in: writes are logged and dropped, reads return nothing. */
EXPORT void COMWrite(int len, uint8_t **b) { (void)b; logf_("COMWrite %d", len); }
EXPORT const uint8_t *COMRead(int *len) { *len = 0; logf_("COMRead"); return NULL; }
EXPORT void SendNextPacket(void) { logf_("SendNextPacket"); }

EXPORT int LoadBinFile(const uint16_t *file, int *mainVer, int *subVer)
{
    char *p = path8(file);
    FILE *f = fopen(p, "rb");
    unsigned char h[8];
    logf_("LoadBinFile %s", p);
    free(p);
    if (!f)
        return -1;
    size_t n = fread(h, 1, 8, f);
    fclose(f);
    if (n < 8)
        return -3;
    if (memcmp(h, "SECGFW", 6) != 0)
        return -6;
    bin_main = *mainVer = h[6];
    bin_sub = *subVer = h[7];
    return 0;
}

EXPORT int BurnBinFile(burn_cb cb)
{
    logf_("BurnBinFile");
    if (bin_main < 0) {
        if (cb) cb(5, -1);
        return -1;
    }
    for (int state = 1; state <= 3; state++)
        for (int pct = 0; pct <= 100; pct += 10)
            if (cb) cb(state, pct);
    if (cb) cb(4, 100);
    fw_main = bin_main; fw_sub = bin_sub;
    snprintf(fw_text, sizeof fw_text, "%d.%d", fw_main, fw_sub);
    if (cb) cb(5, 100);
    return 0;
}

EXPORT void Change(void) { logf_("Change"); }

/* Seconds of one period of the output; the whole file while a file plays. */
EXPORT double GetTimePeriod(void)
{
    double r;
    pthread_mutex_lock(&mtx);
    r = (func == ECG_FILE || func == ATC) && file_rate > 0 ? file_len / file_rate : (freq > 0 ? 1 / freq : 0);
    pthread_mutex_unlock(&mtx);
    return r;
}
