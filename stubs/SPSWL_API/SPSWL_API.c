/*
 * Stand-in for SPSWL_API.dll, the device maker's native control library, which can't be had
 * here. It is not that library: it acts as a plain customer display and barcode scanner whose
 * every answer comes from what it was given, so that DisplayAPI and BarcodeScannerAPI run.
 *
 * Each open handle is one device on the port named, and the port name is the path of a file
 * standing in for the line to it: the display appends what it shows to it as UTF-8 lines, and
 * the scanner reads each line of it as one scan. Strings arrive as UTF-16, a bool as a 4-byte
 * int. State is kept per handle under one lock, since callers may run in parallel.
 *
 * SPSWL_API.targets beside this file builds it with gcc into SPSWL_API.dll.so in the output
 * folder, the name under which .NET on Linux finds DllImport("SPSWL_API.dll").
 */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define SUCCESS 0
#define ERR_OPENED -20
#define ERR_NO_PRINTER -30
#define ERR_HANDLE -60
#define ERR_PARAM -90
#define ERR_OFFLINE -110
#define ERR_WITHOUT_CB -130
#define ERR_DISK_FULL -170
#define ERR_EXIST -210
#define ERR_NOT_FOUND -220
#define ERR_THREAD -420
#define ERR_LOCKED -1000
#define ERR_UNLOCKED -1010

#define CAPACITY 1048576 /* bytes of user memory on each display */
#define SLOTS 16         /* ids 1 to SLOTS for each object type, and for macros */
#define OBJECTS 16       /* map ids 1 to OBJECTS on a template */
#define LABEL 64         /* UTF-16 units of a label, its end included */
#define MEMORY_AREA 1    /* MEMORY_DISPLAY_USERMEMORY, the only memory area */
#define TEMPLATE 1       /* ObjectType: TYPE_TEMPLATE, TYPE_SLIDE, TYPE_IMAGE */
#define SLIDE 2
#define IMAGE 3

enum { MACRO_START, MACRO_REGIST, MACRO_CLEAR };

/* The text attributes, in the order they are written. */
enum { ALIGNMENT, LEFT_MARGIN, BOLD, UNDERLINE, WIDTH, HEIGHT, FONT, REGISTERED_FONT, RIGHT_SPACING,
       COLOR, LINE_SPACING, CODE_PAGE, INTERNATIONAL_CHARACTER, ATTRIBUTES };
static const char *attribute_names[ATTRIBUTES] = {
    "alignment", "left_margin", "bold", "underline", "width", "height", "font", "registered_font",
    "right_spacing", "color", "line_spacing", "code_page", "international_character" };

/* Something registered in user memory. */
typedef struct {
    int used;
    uint16_t label[LABEL];
    char *file;
    long size;
} Entry;

/* One object of the template on the screen; content is NULL while nothing is put on it. */
typedef struct {
    char *content;
    int text;
    long long attributes[ATTRIBUTES];
} Object;

/* Laid out as Layouts.DataBlock. */
typedef struct {
    int32_t size;
    const void *data;
    uint32_t flags;
} DataBlock;

typedef struct {
    FILE *port;
    int (*callback)(DataBlock *);
    pthread_t thread;
    int stop;
} Scanner;

typedef struct Device {
    int handle;
    char *port;
    int locked;
    Entry entries[3][SLOTS];
    Entry font;
    Entry characters;
    int template_id;
    int slide_id;
    int text_object;
    Object objects[OBJECTS];
    FILE *record;
    int record_id;
    char *record_text;
    size_t record_size;
    char *macros[SLOTS];
    Scanner *scanner;
    struct Device *next;
} Device;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static Device *devices;

/* Runs the expression on the open device of the handle, under the lock. */
#define WITH_DEVICE(handle, ...)                      \
    pthread_mutex_lock(&lock);                        \
    Device *d = find(handle);                         \
    int ret = d ? (__VA_ARGS__) : ERR_HANDLE;         \
    pthread_mutex_unlock(&lock);                      \
    return ret;

static Device *find(int handle)
{
    Device *d = devices;
    while (d && d->handle != handle)
        d = d->next;
    return d;
}

/* A new UTF-8 copy of a UTF-16 string; NULL gives "". */
static char *utf8(const uint16_t *s)
{
    size_t n = 0;
    while (s && s[n])
        n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) {
            *p++ = c;
        } else if (c < 0x800) {
            *p++ = 0xC0 | c >> 6;
            *p++ = 0x80 | (c & 0x3F);
        } else if (c < 0x10000) {
            *p++ = 0xE0 | c >> 12;
            *p++ = 0x80 | (c >> 6 & 0x3F);
            *p++ = 0x80 | (c & 0x3F);
        } else {
            *p++ = 0xF0 | c >> 18;
            *p++ = 0x80 | (c >> 12 & 0x3F);
            *p++ = 0x80 | (c >> 6 & 0x3F);
            *p++ = 0x80 | (c & 0x3F);
        }
    }
    *p = 0;
    return out;
}

/* Appends text to the port file, and to the macro being recorded. */
static int emit(Device *d, const char *text)
{
    FILE *port = fopen(d->port, "a");
    if (!port)
        return ERR_OFFLINE;
    fputs(text, port);
    fclose(port);
    if (d->record)
        fputs(text, d->record);
    return SUCCESS;
}

/* ---- Memory ---- */

static Entry *entry(Device *d, int type, int id)
{
    if (type < TEMPLATE || type > IMAGE || id < 1 || id > SLOTS)
        return NULL;
    return &d->entries[type - 1][id - 1];
}

static long free_memory(Device *d)
{
    long used = d->font.size + d->characters.size;
    for (int type = 0; type < 3; type++)
        for (int id = 0; id < SLOTS; id++)
            used += d->entries[type][id].size;
    return CAPACITY - used;
}

static int store(Device *d, Entry *e, const uint16_t *label, const uint16_t *file)
{
    if (!e)
        return ERR_PARAM;
    if (e->used)
        return ERR_EXIST;
    char *path = utf8(file);
    FILE *f = fopen(path, "rb");
    if (!f) {
        free(path);
        return ERR_NOT_FOUND;
    }
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fclose(f);
    if (size > free_memory(d)) {
        free(path);
        return ERR_DISK_FULL;
    }
    e->used = 1;
    e->file = path;
    e->size = size;
    for (int i = 0; label && label[i] && i < LABEL - 1; i++)
        e->label[i] = label[i];
    return SUCCESS;
}

static void drop(Entry *e)
{
    free(e->file);
    memset(e, 0, sizeof *e);
}

static int unregister(Entry *e)
{
    if (!e)
        return ERR_PARAM;
    if (!e->used)
        return ERR_NOT_FOUND;
    drop(e);
    return SUCCESS;
}

static int state_list(Device *d, int type, int *count, uint8_t *states)
{
    if (!entry(d, type, 1))
        return ERR_PARAM;
    if (*count > SLOTS)
        *count = SLOTS;
    for (int i = 0; i < *count; i++)
        states[i] = entry(d, type, i + 1)->used;
    return SUCCESS;
}

static int object_label(Device *d, int type, int id, int *length, uint16_t *label)
{
    Entry *e = entry(d, type, id);
    if (!e)
        return ERR_PARAM;
    if (!e->used)
        return ERR_NOT_FOUND;
    int n = 0;
    for (; e->label[n] && n < *length - 1; n++)
        label[n] = e->label[n];
    label[n] = 0;
    *length = n;
    return SUCCESS;
}

static void stop_recording(Device *d, char **keep)
{
    fclose(d->record);
    d->record = NULL;
    if (keep) {
        free(*keep);
        *keep = d->record_text;
    } else {
        free(d->record_text);
    }
}

static void clear_memory(Device *d)
{
    for (int type = 0; type < 3; type++)
        for (int id = 0; id < SLOTS; id++)
            drop(&d->entries[type][id]);
    drop(&d->font);
    drop(&d->characters);
    if (d->record)
        stop_recording(d, NULL);
    for (int id = 0; id < SLOTS; id++) {
        free(d->macros[id]);
        d->macros[id] = NULL;
    }
}

static int initialize_memory(Device *d, int area)
{
    if (area != MEMORY_AREA)
        return ERR_PARAM;
    clear_memory(d);
    return SUCCESS;
}

static int get_memory(Device *d, int area, uint32_t *capacity)
{
    if (area != MEMORY_AREA)
        return ERR_PARAM;
    *capacity = free_memory(d);
    return SUCCESS;
}

/* ---- Composing ---- */

static void clear_screen(Device *d)
{
    for (int i = 0; i < OBJECTS; i++)
        free(d->objects[i].content);
    memset(d->objects, 0, sizeof d->objects);
    d->text_object = 0;
}

static int select_template(Device *d, int template_id, int slide_id)
{
    Entry *t = entry(d, TEMPLATE, template_id);
    if (!t)
        return ERR_PARAM;
    if (!t->used)
        return ERR_NOT_FOUND;
    clear_screen(d);
    d->template_id = template_id;
    d->slide_id = slide_id;
    return SUCCESS;
}

/* Puts content, which it takes over, on the object of the map id. */
static int put(Device *d, int id, int text, char *content)
{
    if (id < 1 || id > OBJECTS) {
        free(content);
        return ERR_PARAM;
    }
    Object *o = &d->objects[id - 1];
    free(o->content);
    o->content = content;
    o->text = text;
    return SUCCESS;
}

static int select_text_object(Device *d, int id)
{
    if (id < 1 || id > OBJECTS)
        return ERR_PARAM;
    d->text_object = id;
    d->objects[id - 1].text = 1;
    return SUCCESS;
}

static int set_attribute(Device *d, int attribute, long long value)
{
    if (!d->text_object)
        return ERR_PARAM;
    d->objects[d->text_object - 1].attributes[attribute] = value;
    return SUCCESS;
}

static int set_text(Device *d, int size, const char *text)
{
    char *content;
    if (!d->text_object)
        return ERR_PARAM;
    asprintf(&content, "text \"%.*s\"", size, text);
    return put(d, d->text_object, 1, content);
}

static int set_text_w(Device *d, const uint16_t *text)
{
    char *s = utf8(text);
    int ret = set_text(d, strlen(s), s);
    free(s);
    return ret;
}

static int set_image(Device *d, int id, int image_id)
{
    Entry *e = entry(d, IMAGE, image_id);
    if (!e)
        return ERR_PARAM;
    if (!e->used)
        return ERR_NOT_FOUND;
    char *label = utf8(e->label), *content;
    asprintf(&content, "image %d \"%s\" %s", image_id, label, e->file);
    free(label);
    return put(d, id, 0, content);
}

static int set_barcode(Device *d, int id, int size, const char *data)
{
    char *content;
    asprintf(&content, "barcode \"%.*s\"", size, data);
    return put(d, id, 0, content);
}

static int set_qrcode(Device *d, int id, int module_size, int error_correction, int data_mode, int quiet_zone,
                      int size, const char *data)
{
    char *content;
    asprintf(&content, "qrcode module_size=%d error_correction=%c data_mode=%c quiet_zone=%d \"%.*s\"",
             module_size, error_correction, data_mode, quiet_zone, size, data);
    return put(d, id, 0, content);
}

/* ---- Showing ---- */

static int show_template(Device *d, int time)
{
    Entry *t = entry(d, TEMPLATE, d->template_id);
    if (!t || !t->used)
        return ERR_NOT_FOUND;
    char *text, *label = utf8(t->label);
    size_t size;
    FILE *out = open_memstream(&text, &size);
    fprintf(out, "template %d \"%s\" slide %d time %d\n", d->template_id, label, d->slide_id, time);
    for (int i = 0; i < OBJECTS; i++) {
        Object *o = &d->objects[i];
        if (!o->content)
            continue;
        fprintf(out, "object %d %s", i + 1, o->content);
        for (int a = 0; o->text && a < ATTRIBUTES; a++)
            fprintf(out, " %s=%lld", attribute_names[a], o->attributes[a]);
        fputc('\n', out);
    }
    fclose(out);
    int ret = emit(d, text);
    free(text);
    free(label);
    return ret;
}

static int show_slide(Device *d, int id, int time)
{
    Entry *e = entry(d, SLIDE, id);
    if (!e)
        return ERR_PARAM;
    if (!e->used)
        return ERR_NOT_FOUND;
    char *text, *label = utf8(e->label);
    asprintf(&text, "slide %d \"%s\" %s time %d\n", id, label, e->file, time);
    int ret = emit(d, text);
    free(text);
    free(label);
    return ret;
}

/* ---- Macros ---- */

static int control_macro(Device *d, int id, int flag)
{
    int recording = d->record && d->record_id == id;
    if (id < 1 || id > SLOTS || flag < MACRO_START || flag > MACRO_CLEAR)
        return ERR_PARAM;
    if (flag == MACRO_REGIST && !recording)
        return ERR_NOT_FOUND;
    if (recording || (d->record && flag == MACRO_START))
        stop_recording(d, flag == MACRO_REGIST ? &d->macros[id - 1] : NULL);
    if (flag == MACRO_CLEAR) {
        free(d->macros[id - 1]);
        d->macros[id - 1] = NULL;
    }
    if (flag == MACRO_START) {
        d->record = open_memstream(&d->record_text, &d->record_size);
        d->record_id = id;
    }
    return SUCCESS;
}

static int execute_macro(Device *d, int id, int repeat_count)
{
    if (id < 1 || id > SLOTS)
        return ERR_PARAM;
    if (!d->macros[id - 1])
        return ERR_NOT_FOUND;
    int ret = SUCCESS;
    for (int i = 0; i < repeat_count && ret == SUCCESS; i++)
        ret = emit(d, d->macros[id - 1]);
    return ret;
}

/* ---- Opening, locking and DirectIOEx ---- */

static int lock_device(Device *d, int locked)
{
    if (d->locked == locked)
        return locked ? ERR_LOCKED : ERR_UNLOCKED;
    d->locked = locked;
    return SUCCESS;
}

/* A read is answered with the bytes sent, as many as the receive buffer holds. */
static int direct_io(const uint8_t *send, uint32_t *send_length, uint8_t *receive, uint32_t receive_length, int read)
{
    if (read) {
        if (*send_length > receive_length)
            *send_length = receive_length;
        if (*send_length)
            memcpy(receive, send, *send_length);
    }
    return SUCCESS;
}

int OpenMonPrinterW(int handle, const uint16_t *name)
{
    if (!name || !name[0])
        return ERR_NO_PRINTER;
    pthread_mutex_lock(&lock);
    int ret = ERR_OPENED;
    if (!find(handle)) {
        Device *d = calloc(1, sizeof *d);
        d->handle = handle;
        d->port = utf8(name);
        d->next = devices;
        devices = d;
        ret = SUCCESS;
    }
    pthread_mutex_unlock(&lock);
    return ret;
}

/* ---- The barcode scanner ---- */

/* Hands each line of the port file, without its line end, to the callback until stopped. */
static void *scan(void *arg)
{
    Scanner *s = arg;
    char *line = NULL;
    size_t length = 0, capacity = 0;
    while (!__atomic_load_n(&s->stop, __ATOMIC_SEQ_CST)) {
        int c = fgetc(s->port);
        if (c == EOF) {
            clearerr(s->port);
            usleep(10000);
        } else if (c != '\n') {
            if (length == capacity)
                line = realloc(line, capacity = capacity * 2 + 64);
            line[length++] = c;
        } else {
            if (length && line[length - 1] == '\r')
                length--;
            DataBlock block = { (int32_t)length, line, 0 };
            s->callback(&block);
            length = 0;
        }
    }
    free(line);
    return NULL;
}

static int start_scanner(Device *d, int (*callback)(DataBlock *))
{
    if (!callback)
        return ERR_PARAM;
    if (d->scanner)
        return ERR_EXIST;
    FILE *port = fopen(d->port, "rb");
    if (!port)
        return ERR_OFFLINE;
    Scanner *s = calloc(1, sizeof *s);
    s->port = port;
    s->callback = callback;
    if (pthread_create(&s->thread, NULL, scan, s)) {
        fclose(port);
        free(s);
        return ERR_THREAD;
    }
    d->scanner = s;
    return SUCCESS;
}

/* Waits for the thread, so no scan arrives after this returns. Called without the lock, since a
   callback may call into this library. */
static void stop_scanner(Scanner *s)
{
    __atomic_store_n(&s->stop, 1, __ATOMIC_SEQ_CST);
    pthread_join(s->thread, NULL);
    fclose(s->port);
    free(s);
}

int SetBarcodeDataBackFunction(int handle, int (*callback)(DataBlock *))
{
    WITH_DEVICE(handle, start_scanner(d, callback));
}

int CancelBarcodeDataBack(int handle)
{
    pthread_mutex_lock(&lock);
    Device *d = find(handle);
    Scanner *s = d ? d->scanner : NULL;
    if (d)
        d->scanner = NULL;
    pthread_mutex_unlock(&lock);
    if (!d)
        return ERR_HANDLE;
    if (!s)
        return ERR_WITHOUT_CB;
    stop_scanner(s);
    return SUCCESS;
}

int CloseMonPrinter(int handle)
{
    pthread_mutex_lock(&lock);
    Device **p = &devices;
    while (*p && (*p)->handle != handle)
        p = &(*p)->next;
    Device *d = *p;
    if (d)
        *p = d->next;
    pthread_mutex_unlock(&lock);
    if (!d)
        return ERR_HANDLE;
    if (d->scanner)
        stop_scanner(d->scanner);
    clear_memory(d);
    clear_screen(d);
    free(d->port);
    free(d);
    return SUCCESS;
}

int LockPrinter(int handle, uint32_t timeout)
{
    WITH_DEVICE(handle, lock_device(d, 1));
}

int UnlockPrinter(int handle)
{
    WITH_DEVICE(handle, lock_device(d, 0));
}

int DirectIOEx(int handle, uint32_t op, const uint8_t *send, uint32_t *send_length, uint8_t *receive,
               uint32_t receive_length, int flag, uint8_t padding)
{
    WITH_DEVICE(handle, direct_io(send, send_length, receive, receive_length, flag));
}

/* ---- The customer display ---- */

int DispRegisterTemplateW(int handle, int id, const uint16_t *label, const uint16_t *file)
{
    WITH_DEVICE(handle, store(d, entry(d, TEMPLATE, id), label, file));
}

int DispUnregisterTemplate(int handle, int id)
{
    WITH_DEVICE(handle, unregister(entry(d, TEMPLATE, id)));
}

int DispRegisterImageDataW(int handle, int id, const uint16_t *label, const uint16_t *file)
{
    WITH_DEVICE(handle, store(d, entry(d, IMAGE, id), label, file));
}

int DispUnregisterImageData(int handle, int id)
{
    WITH_DEVICE(handle, unregister(entry(d, IMAGE, id)));
}

int DispRegisterSlideDataW(int handle, int id, const uint16_t *label, const uint16_t *file)
{
    WITH_DEVICE(handle, store(d, entry(d, SLIDE, id), label, file));
}

int DispUnregisterSlideData(int handle, int id)
{
    WITH_DEVICE(handle, unregister(entry(d, SLIDE, id)));
}

int DispRegisterOptionFontW(int handle, int start_code, int end_code, int width, int height, const uint16_t *file)
{
    WITH_DEVICE(handle, store(d, &d->font, NULL, file));
}

int DispUnregisterOptionFont(int handle)
{
    WITH_DEVICE(handle, unregister(&d->font));
}

int DispRegisterUserDefinedCharacterW(int handle, const uint16_t *file)
{
    WITH_DEVICE(handle, store(d, &d->characters, NULL, file));
}

int DispUnregisterUserDefinedCharacter(int handle)
{
    WITH_DEVICE(handle, unregister(&d->characters));
}

int DispGetRegisteredStateList(int handle, int type, int *count, uint8_t *states)
{
    WITH_DEVICE(handle, state_list(d, type, count, states));
}

int DispGetObjectLabelW(int handle, int type, int id, int *length, uint16_t *label)
{
    WITH_DEVICE(handle, object_label(d, type, id, length, label));
}

int DispGetMemory(int handle, int area, uint32_t *capacity)
{
    WITH_DEVICE(handle, get_memory(d, area, capacity));
}

int DispInitializeMemoryArea(int handle, int area)
{
    WITH_DEVICE(handle, initialize_memory(d, area));
}

int DispDefragment(int handle, int area)
{
    WITH_DEVICE(handle, area == MEMORY_AREA ? SUCCESS : ERR_PARAM);
}

int DispSelectTemplate(int handle, int template_id, int slide_id)
{
    WITH_DEVICE(handle, select_template(d, template_id, slide_id));
}

int DispSelectTemplateTextObject(int handle, int id)
{
    WITH_DEVICE(handle, select_text_object(d, id));
}

int DispSetTemplateTextDataW(int handle, const uint16_t *text)
{
    WITH_DEVICE(handle, set_text_w(d, text));
}

int DispSetTemplateTextBData(int handle, int size, const char *data)
{
    WITH_DEVICE(handle, set_text(d, size, data));
}

int DispSetTemplateTextAlignment(int handle, int alignment)
{
    WITH_DEVICE(handle, set_attribute(d, ALIGNMENT, alignment));
}

int DispSetTemplateTextLeftMargin(int handle, int margin)
{
    WITH_DEVICE(handle, set_attribute(d, LEFT_MARGIN, margin));
}

int DispSetTemplateTextBold(int handle, int bold)
{
    WITH_DEVICE(handle, set_attribute(d, BOLD, bold));
}

int DispSetTemplateTextUnderline(int handle, int underline)
{
    WITH_DEVICE(handle, set_attribute(d, UNDERLINE, underline));
}

int DispSetTemplateTextSize(int handle, int width, int height)
{
    WITH_DEVICE(handle, set_attribute(d, WIDTH, width) ?: set_attribute(d, HEIGHT, height));
}

int DispSetTemplateTextFont(int handle, int font)
{
    WITH_DEVICE(handle, set_attribute(d, FONT, font));
}

int DispSetTemplateTextRegisteredFont(int handle, int font)
{
    WITH_DEVICE(handle, set_attribute(d, REGISTERED_FONT, font));
}

int DispSetTemplateTextRightSpacing(int handle, int spacing)
{
    WITH_DEVICE(handle, set_attribute(d, RIGHT_SPACING, spacing));
}

int DispSetTemplateTextColor(int handle, uint32_t color)
{
    WITH_DEVICE(handle, set_attribute(d, COLOR, color));
}

int DispSetTemplateTextLineSpacing(int handle, int spacing)
{
    WITH_DEVICE(handle, set_attribute(d, LINE_SPACING, spacing));
}

int DispSetCodePage(int handle, int code_page)
{
    WITH_DEVICE(handle, set_attribute(d, CODE_PAGE, code_page));
}

int DispSetInternationalCharacter(int handle, int character_set)
{
    WITH_DEVICE(handle, set_attribute(d, INTERNATIONAL_CHARACTER, character_set));
}

int DispSetTemplateImageData(int handle, int id, int image_id)
{
    WITH_DEVICE(handle, set_image(d, id, image_id));
}

int DispSetTemplateBarcodeData(int handle, int id, int size, const char *data)
{
    WITH_DEVICE(handle, set_barcode(d, id, size, data));
}

int DispSetTemplateQrCodeData(int handle, int id, int module_size, int error_correction, int data_mode,
                              int quiet_zone, int size, const char *data)
{
    WITH_DEVICE(handle, set_qrcode(d, id, module_size, error_correction, data_mode, quiet_zone, size, data));
}

int DispShowTemplate(int handle, int time)
{
    WITH_DEVICE(handle, show_template(d, time));
}

int DispShowSlide(int handle, int id, int time)
{
    WITH_DEVICE(handle, show_slide(d, id, time));
}

int DispTurnOnScreen(int handle, int on)
{
    WITH_DEVICE(handle, emit(d, on ? "screen on\n" : "screen off\n"));
}

int DispEnterStandbyMode(int handle)
{
    WITH_DEVICE(handle, emit(d, "screen standby\n"));
}

int DispControlMacroRegistration(int handle, int id, int flag)
{
    WITH_DEVICE(handle, control_macro(d, id, flag));
}

int DispExecuteMacro(int handle, int id, int repeat_count)
{
    WITH_DEVICE(handle, execute_macro(d, id, repeat_count));
}

int DispGetResponseRequest(int handle, int function, int data_id)
{
    WITH_DEVICE(handle, SUCCESS);
}
