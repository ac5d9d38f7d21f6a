/* Stand-in for PMStudio, the PreSens program that Form1 copies two oxygen readings from. Its main thread runs on a
 * stack inside one region mapped at a fixed low address, so that every address fits 32 bits. The region's top page is
 * kept free of that stack: from the region's top (where threadstack.exe finds the stack's top) the two pointer chains
 * start, laid out as Form1 walks them (StaticAddress1 with PointerOffsets1, StaticAddress2 with PointerOffsets2), and
 * end at reading 1 and reading 2. The readings come from standard input, a line of two numbers each time they change;
 * when the input ends it keeps running. */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <sys/mman.h>
#include <ucontext.h>
#include <unistd.h>

#define REGION ((char *)0x10000000)
#define SIZE 0x100000
#define PAGE 0x1000
#define BLOCK 0x800   /* room for the largest offset and a double */
#define BLOCKS 0x10000 /* the region's bottom holds the blocks the chains point to */

static const int offsets1[] = { 0x20, 0x668, 0x550, 0x170, 0x70 };
static const int offsets2[] = { 0x740, 0x430, 0x1A0, 0x70 };
static char *next_block = REGION;
static double *reading1, *reading2;
static ucontext_t main_context, run_context;

/* Each step stores at `at` the address of a new block; the next step is at that block plus its offset. */
static double *chain(char *at, const int *offsets, int count)
{
    for (int i = 0; i < count; i++) {
        *(uint32_t *)at = (uint32_t)(uintptr_t)next_block;
        at = next_block + offsets[i];
        next_block += BLOCK;
    }
    return (double *)at;
}

static void run(void)
{
    double one, two;
    while (scanf("%lf %lf", &one, &two) == 2) {
        *reading1 = one;
        *reading2 = two;
    }
    for (;;)
        pause();
}

int main(void)
{
    char *region = mmap(REGION, SIZE, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, 0);
    if (region != REGION) {
        perror("mmap");
        return 1;
    }
    reading1 = chain(region + SIZE - 0x6C0, offsets1, 5);
    reading2 = chain(region + SIZE - 0x500, offsets2, 4);
    getcontext(&run_context);
    run_context.uc_stack.ss_sp = region + BLOCKS;
    run_context.uc_stack.ss_size = SIZE - BLOCKS - PAGE;
    makecontext(&run_context, run, 0);
    swapcontext(&main_context, &run_context);
    return 0;
}
