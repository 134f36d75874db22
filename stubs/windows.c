/* Stand-in for Windows' winspool.drv and advapi32.dll, used where the program runs off Windows:
 * only the functions that the program calls. This computer's printer connections (the file
 * "printers", one name a line), its default printer ("default") and its stored credentials
 * ("credentials", one "target<TAB>user name" a line) are kept in the folder named by the
 * environment variable STUB_COMPUTER, which the WMI stand-in reads. A failure sets errno, which
 * Mono hands on as the last Win32 error. The build compiles it as libwinspool.drv.so and
 * libadvapi32.dll.so, the names under which Mono looks the two DLLs up. */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_INVALID_PRINTER_NAME 1801
#define LINHA 1024

typedef uint16_t WCHAR;

typedef struct {
    uint32_t Flags;
    uint32_t Type;
    WCHAR *TargetName;
    WCHAR *Comment;
    uint32_t LastWritten[2];
    uint32_t CredentialBlobSize;
    uint8_t *CredentialBlob;
    uint32_t Persist;
    uint32_t AttributeCount;
    void *Attributes;
    WCHAR *TargetAlias;
    WCHAR *UserName;
} CREDENTIALW;

/* UTF-16 to UTF-8, characters of the basic plane alone. */
static void utf8(const WCHAR *w, char *s)
{
    char *fim = s + LINHA - 4;
    for (; *w && s < fim; w++) {
        if (*w < 0x80) {
            *s++ = (char)*w;
        } else if (*w < 0x800) {
            *s++ = (char)(0xC0 | *w >> 6);
            *s++ = (char)(0x80 | (*w & 0x3F));
        } else {
            *s++ = (char)(0xE0 | *w >> 12);
            *s++ = (char)(0x80 | (*w >> 6 & 0x3F));
            *s++ = (char)(0x80 | (*w & 0x3F));
        }
    }
    *s = 0;
}

static void arquivo(const char *nome, char *caminho)
{
    snprintf(caminho, LINHA, "%s/%s", getenv("STUB_COMPUTER"), nome);
}

/* Rewrites the file without its lines whose first field is chave, then adds linha unless it is
 * NULL; answers whether such a line was there, or -1 where the file cannot be written. */
static int reescreva(const char *nome, const char *chave, const char *linha)
{
    char caminho[LINHA], novo[LINHA + 4], atual[LINHA];
    size_t tamanho = strlen(chave);
    int achou = 0;
    arquivo(nome, caminho);
    snprintf(novo, sizeof novo, "%s.new", caminho);
    FILE *saida = fopen(novo, "w");
    if (!saida)
        return -1;
    FILE *entrada = fopen(caminho, "r");
    while (entrada && fgets(atual, sizeof atual, entrada)) {
        if (strncmp(atual, chave, tamanho) == 0 && strchr("\t\n", atual[tamanho])) {
            achou = 1;
            continue;
        }
        fputs(atual, saida);
    }
    if (entrada)
        fclose(entrada);
    if (linha)
        fprintf(saida, "%s\n", linha);
    fclose(saida);
    rename(novo, caminho);
    return achou;
}

static int registrada(const char *impressora)
{
    char caminho[LINHA], atual[LINHA];
    int achou = 0;
    arquivo("printers", caminho);
    FILE *entrada = fopen(caminho, "r");
    while (entrada && !achou && fgets(atual, sizeof atual, entrada)) {
        atual[strcspn(atual, "\n")] = 0;
        achou = strcmp(atual, impressora) == 0;
    }
    if (entrada)
        fclose(entrada);
    return achou;
}

static int falha(void)
{
    errno = ERROR_INVALID_PRINTER_NAME;
    return 0;
}

int AddPrinterConnectionW(const WCHAR *pName)
{
    char nome[LINHA];
    utf8(pName, nome);
    char *barra = strncmp(nome, "\\\\", 2) == 0 ? strchr(nome + 2, '\\') : NULL;
    if (!barra || barra == nome + 2 || !barra[1])
        return falha();
    return reescreva("printers", nome, nome) >= 0;
}

int DeletePrinterConnectionW(const WCHAR *pName)
{
    char nome[LINHA];
    utf8(pName, nome);
    return reescreva("printers", nome, NULL) > 0 ? 1 : falha();
}

int SetDefaultPrinterW(const WCHAR *pszPrinter)
{
    char nome[LINHA], caminho[LINHA];
    utf8(pszPrinter, nome);
    if (!registrada(nome))
        return falha();
    arquivo("default", caminho);
    FILE *saida = fopen(caminho, "w");
    if (!saida)
        return 0;
    fprintf(saida, "%s\n", nome);
    fclose(saida);
    return 1;
}

int CredWriteW(const CREDENTIALW *Credential, uint32_t Flags)
{
    char alvo[LINHA], usuario[LINHA], linha[2 * LINHA + 1];
    utf8(Credential->TargetName, alvo);
    utf8(Credential->UserName, usuario);
    snprintf(linha, sizeof linha, "%s\t%s", alvo, usuario);
    return reescreva("credentials", alvo, linha) >= 0;
}
