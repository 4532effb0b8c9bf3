using System;

static class Globals //globali a tutto il codice
{
    public static int[] contaCarte = new int[27];//array per contare le carte pescate
    public static Random rand = new Random();
};
