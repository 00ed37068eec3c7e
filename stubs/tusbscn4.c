/*
 * Stand-in for the 3-channel USB counter device and its driver library TUSBSCN4.DLL.
 * It is not the device: it simulates one device so that the program's own code runs.
 *
 * TUSBSCN4_ID         the device's ID switch (default 0).
 * TUSBSCN4_PERIOD_US  the input period of Ch1,Ch2,Ch3 in microseconds (default 1000,10000,100000);
 *                     rising edges come at P, 2P, ... and falling edges at P/2, 3P/2, ...
 *
 * Build: gcc -shared -fPIC -o TUSBSCN4.DLL tusbscn4.c
 */
#include <stdint.h>
#include <stdlib.h>
#include <time.h>

#define FIFO_DEPTH 512

struct channel {
	int running;
	uint64_t start_ns;   /* real time of Counter_Start */
	uint64_t period_ns;  /* input period */
	uint64_t offset_ns;  /* 0 for rising edges, P/2 earlier for falling edges */
	uint64_t divide;     /* every divide-th selected edge is latched */
	uint64_t base_ns;    /* timer base */
	uint64_t next;       /* number of the next latched edge */
	uint32_t fifo[FIFO_DEPTH];
	int head, count;
};

static int open_id = -1;
static struct channel channels[3];

static uint64_t now_ns(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (uint64_t)ts.tv_sec * 1000000000u + (uint64_t)ts.tv_nsec;
}

static int16_t check(int16_t id, uint8_t ch)
{
	if (id != open_id) return 7;
	if (ch > 2) return 8;
	return 0;
}

/* Latches every edge that has fallen due since the last call; while the FIFO is full they are lost. */
static void update(struct channel *c)
{
	uint64_t elapsed, due, t;
	if (!c->running) return;
	elapsed = now_ns() - c->start_ns;
	due = (elapsed + c->offset_ns) / c->period_ns / c->divide;
	for (; c->next <= due && c->count < FIFO_DEPTH; c->next++) {
		t = c->next * c->divide * c->period_ns - c->offset_ns;
		c->fifo[(c->head + c->count) % FIFO_DEPTH] = (uint32_t)(t / c->base_ns);
		c->count++;
	}
	if (c->next <= due) c->next = due + 1;
}

int16_t Tusbs03cn4_Device_Open(int16_t id)
{
	const char *s = getenv("TUSBSCN4_ID");
	if (id < 0 || id > 15) return 1;
	if (id != (s ? atoi(s) : 0)) return 6;
	if (id == open_id) return 3;
	open_id = id;
	return 0;
}

void Tusbs03cn4_Device_Close(int16_t id)
{
	int ch;
	if (id != open_id) return;
	for (ch = 0; ch < 3; ch++) channels[ch].running = 0;
	open_id = -1;
}

int16_t Tusbs03cn4_Counter_Start(int16_t id, uint8_t ch, uint8_t Edge, uint8_t DivI, uint8_t DivC)
{
	static const uint64_t base_ns[] = { 100, 1000, 10000, 100000, 1000000 };
	const char *s = getenv("TUSBSCN4_PERIOD_US");
	double period_us[3] = { 1000, 10000, 100000 };
	struct channel *c;
	char *end;
	int i;
	int16_t ret = check(id, ch);
	if (ret != 0) return ret;
	if (Edge > 1 || DivI > 5 || DivC > 4) return 8;
	for (i = 0; s && *s && i < 3; i++) {
		period_us[i] = strtod(s, &end);
		s = *end == ',' ? end + 1 : end;
	}
	c = &channels[ch];
	c->period_ns = (uint64_t)(period_us[ch] * 1000 + 0.5);
	if (c->period_ns == 0) c->period_ns = 1;
	c->offset_ns = Edge ? c->period_ns / 2 : 0;
	for (c->divide = 1, i = 0; i < DivI; i++) c->divide *= 10;
	c->base_ns = base_ns[DivC];
	c->next = 1;
	c->head = c->count = 0;
	c->start_ns = now_ns();
	c->running = 1;
	return 0;
}

int16_t Tusbs03cn4_Counter_Stop(int16_t id, uint8_t ch)
{
	int16_t ret = check(id, ch);
	if (ret != 0) return ret;
	channels[ch].running = 0;
	return 0;
}

int16_t Tusbs03cn4_Fifo_Cnt(int16_t id, uint8_t ch, int16_t *Cnt)
{
	int16_t ret = check(id, ch);
	if (ret != 0) return ret;
	update(&channels[ch]);
	*Cnt = (int16_t)channels[ch].count;
	return 0;
}

int16_t Tusbs03cn4_Fifo_Read(int16_t id, uint8_t ch, int16_t *Leng, int32_t *DataH, int32_t *DataL)
{
	struct channel *c;
	int i;
	int16_t ret = check(id, ch);
	if (ret != 0) return ret;
	c = &channels[ch];
	update(c);
	for (i = 0; i < *Leng && c->count > 0; i++) {
		DataH[i] = (int32_t)(c->fifo[c->head] >> 16);
		DataL[i] = (int32_t)(c->fifo[c->head] & 0xFFFF);
		c->head = (c->head + 1) % FIFO_DEPTH;
		c->count--;
	}
	*Leng = (int16_t)i;
	return 0;
}
