/*
 * Shows elapsed time as separate digit labels: ones and tens of seconds, ones and tens of minutes,
 * and hours.
 */
using UnityEngine;

public class timer : MonoBehaviour
{
int sec1;
int sec2;
int min1;
int min2;
int hour;
public UILabel lblsec1;
public UILabel lblsec2;
public UILabel lblmin1;
public UILabel lblmin2;
public UILabel lblhour;

void Start()
{	
}
 
void Update ()
{
	// Schedules one addsec1 per second; the IsInvoking check keeps only one call pending.
	if (!IsInvoking("addsec1") )
	Invoke("addsec1",1);
	 
	// Carries run in order within one frame: at 59 seconds, one more gives sec1 10, then sec1 0
	// and sec2 6, then sec2 0 and min1 1.
	if (sec1 >= 10)
	{
		sec1 = 0;
		addsec2();
	}
	if (sec2 >= 6)
	{
		sec2 = 0;
		addmin1();
	}
	if (min1 >= 10)
	{
		min1 = 0;
		addmin2();
	}
	if (min2 >= 6)
	{
		min2 = 0;
		addhour();
	}
	 
	lblsec1.text = "" + sec1;
	lblsec2.text = ":" + sec2;
	lblmin1.text = "" + min1;
	lblmin2.text = ":" + min2;
	lblhour.text = "" + hour;
}
 
void addsec1()
{
	sec1++;
}
 
void addsec2()
{
	sec2++;
}
 
void addmin1()
{
	min1++;
}
 
void addmin2()
{
	min2++;
}
 
void addhour()
{
	hour++;
}
}
