/* Stand-in for the Windows kernel32 profile API (GetPrivateProfileString and
   WritePrivateProfileString), built into libkernel32.so beside the exe so that
   IniFile, ClsIni and ConfigForm read and write real INI files.
   Sections and keys match without regard to case; a backslash in a path is read
   as a slash. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *unix_path(const char *path)
{
    char *copy = strdup(path), *p;
    for (p = copy; *p; p++)
        if (*p == '\\')
            *p = '/';
    return copy;
}

static char *read_file(const char *path)
{
    char *file = unix_path(path), *text;
    FILE *f = fopen(file, "rb");
    long size = 0;
    free(file);
    if (f) {
        fseek(f, 0, SEEK_END);
        size = ftell(f);
        fseek(f, 0, SEEK_SET);
    }
    text = calloc(size + 1, 1);
    if (f) {
        size = (long)fread(text, 1, size, f);
        text[size] = 0;
        fclose(f);
    }
    return text;
}

/* the text between start and end, without surrounding blanks */
static int trimmed(const char *start, const char *end, const char **out)
{
    while (start < end && isspace((unsigned char)*start))
        start++;
    while (end > start && isspace((unsigned char)end[-1]))
        end--;
    *out = start;
    return (int)(end - start);
}

static int same(const char *text, int len, const char *name)
{
    return (int)strlen(name) == len && strncasecmp(text, name, len) == 0;
}

/* Finds key in section. Sets *line and *next to the key's line, or, when the key is
   missing, *line to NULL and *next to where a new line of the section goes (NULL when
   the section is missing). Returns the value's start and its length in *len. */
static const char *find(const char *text, const char *section, const char *key,
                        const char **line, const char **next, int *len)
{
    const char *p = text, *end, *name;
    int n, inside = 0;
    *line = NULL;
    *next = NULL;
    while (*p) {
        const char *eq;
        end = strchr(p, '\n');
        if (!end)
            end = p + strlen(p);
        n = trimmed(p, end, &name);
        if (n > 0 && name[0] == '[') {
            const char *close = memchr(name, ']', n);
            inside = close && same(name + 1, (int)(close - name - 1), section);
        } else if (inside && n > 0 && (eq = memchr(name, '=', n)) != NULL) {
            const char *found;
            if (trimmed(name, eq, &found) == (int)strlen(key) && same(found, (int)(eq - found), key)) {
                *line = p;
                *next = *end ? end + 1 : end;
                *len = trimmed(eq + 1, name + n, &found);
                return found;
            }
        }
        if (inside)
            *next = *end ? end + 1 : end;
        p = *end ? end + 1 : end;
    }
    return NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *path)
{
    char *text = read_file(path);
    const char *line, *next, *value;
    int len = 0, count = 0, i;
    value = find(text, section, key, &line, &next, &len);
    if (!value) {
        value = def ? def : "";
        len = (int)strlen(value);
    }
    if (size <= 0) {
        free(text);
        return 0;
    }
    if (len > size - 1)
        len = size - 1;
    while (len > 0 && (value[len] & 0xC0) == 0x80)
        len--;
    memcpy(ret, value, len);
    ret[len] = 0;
    for (i = 0; i < len; i++)
        if ((ret[i] & 0xC0) != 0x80)
            count++;
    free(text);
    return count;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value,
                               const char *path)
{
    char *text = read_file(path), *file = unix_path(path);
    const char *line, *next;
    int len;
    size_t at;
    FILE *f;
    find(text, section, key, &line, &next, &len);
    f = fopen(file, "wb");
    free(file);
    if (!f) {
        free(text);
        return 0;
    }
    if (line) {
        fwrite(text, 1, line - text, f);
        fprintf(f, "%s=%s\n", key, value);
        fputs(next, f);
    } else if (next) {
        at = next - text;
        fwrite(text, 1, at, f);
        if (at > 0 && text[at - 1] != '\n')
            fputc('\n', f);
        fprintf(f, "%s=%s\n", key, value);
        fputs(next, f);
    } else {
        fputs(text, f);
        if (*text && text[strlen(text) - 1] != '\n')
            fputc('\n', f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    }
    fclose(f);
    free(text);
    return 1;
}
