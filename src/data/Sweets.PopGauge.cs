/*
 * Computes six popularity scores from 0 to 100 for this sweet and stores them in the instance's
 * pop fields. Each gauge gets a multiplier from one ingredient count (calory, fruit, chocolate,
 * sweet or tex). That multiplier scales a base taken from finalTaste_, finalAppearance_ or
 * finalFlavor_, with two gauges per stat. The result is raised by 3, cut by a rate from
 * calory_over_amount and clamped. The gauge multipliers and end values are static fields, shared
 * by every Sweets instance and overwritten on each call.
 */
namespace data
{
    public partial class Sweets
    {
        public void CulcPopGauge()
        {
            int calory = this.calory_;
            int fruit = this.fruit_;
            int chocolate = this.chocolate_;
            int sweet = this.sweet_;
            int tex = this.tex_;
            // Calory tiers for gauge1 are 1200 and up for 2, 800 for HIGH, 600 for MIDDLE and 0
            // for LOW. A negative calory matches no branch, so gauge1_mag keeps whatever value an
            // earlier call left. The fruit, chocolate, second calory and sweet chains below share
            // this gap.
            if (calory >= 1200)
            {
                data.Sweets.gauge1_mag = 2d;
            }
            else if (calory >= 800)
            {
                data.Sweets.gauge1_mag = data.Sweets.GAUGE_MAG_BONUS_HIGH;
            }
            else if (calory >= 600)
            {
                data.Sweets.gauge1_mag = data.Sweets.GAUGE_MAG_BONUS_MIDDLE;
            }
            else if (calory >= 0)
            {
                data.Sweets.gauge1_mag = data.Sweets.GAUGE_MAG_BONUS_LOW;
            }
            if (fruit >= 5)
            {
                data.Sweets.gauge2_mag = 2d;
            }
            else if (fruit >= 3)
            {
                data.Sweets.gauge2_mag = data.Sweets.GAUGE_MAG_BONUS_HIGH;
            }
            else if (fruit >= 1)
            {
                data.Sweets.gauge2_mag = data.Sweets.GAUGE_MAG_BONUS_MIDDLE;
            }
            else if (fruit >= 0)
            {
                data.Sweets.gauge2_mag = data.Sweets.GAUGE_MAG_BONUS_LOW;
            }
            if (chocolate >= 5)
            {
                data.Sweets.gauge3_mag = 2d;
            }
            else if (chocolate >= 3)
            {
                data.Sweets.gauge3_mag = data.Sweets.GAUGE_MAG_BONUS_HIGH;
            }
            else if (chocolate >= 1)
            {
                data.Sweets.gauge3_mag = data.Sweets.GAUGE_MAG_BONUS_MIDDLE;
            }
            else if (chocolate >= 0)
            {
                data.Sweets.gauge3_mag = data.Sweets.GAUGE_MAG_BONUS_LOW;
            }
            // The calory thresholds are reused in reverse for gauge4, so lower calory earns a
            // larger multiplier: 0 to 599 gives 2, while 1200 or more gives LOW.
            if (calory >= 1200)
            {
                data.Sweets.gauge4_mag = data.Sweets.GAUGE_MAG_BONUS_LOW;
            }
            else if (calory >= 800)
            {
                data.Sweets.gauge4_mag = data.Sweets.GAUGE_MAG_BONUS_MIDDLE;
            }
            else if (calory >= 600)
            {
                data.Sweets.gauge4_mag = data.Sweets.GAUGE_MAG_BONUS_HIGH;
            }
            else if (calory >= 0)
            {
                data.Sweets.gauge4_mag = 2d;
            }
            if (sweet >= 5)
            {
                data.Sweets.gauge5_mag = 2d;
            }
            else if (sweet >= 3)
            {
                data.Sweets.gauge5_mag = data.Sweets.GAUGE_MAG_BONUS_HIGH;
            }
            else if (sweet >= 1)
            {
                data.Sweets.gauge5_mag = data.Sweets.GAUGE_MAG_BONUS_MIDDLE;
            }
            else if (sweet >= 0)
            {
                data.Sweets.gauge5_mag = data.Sweets.GAUGE_MAG_BONUS_LOW;
            }
            // The tex tiers are also reversed, and the final plain else catches everything below
            // 3, negatives included. gauge6_mag is therefore the one multiplier assigned on every
            // call.
            if (tex >= 8)
            {
                data.Sweets.gauge6_mag = data.Sweets.GAUGE_MAG_BONUS_LOW;
            }
            else if (tex >= 6)
            {
                data.Sweets.gauge6_mag = data.Sweets.GAUGE_MAG_BONUS_MIDDLE;
            }
            else if (tex >= 3)
            {
                data.Sweets.gauge6_mag = data.Sweets.GAUGE_MAG_BONUS_HIGH;
            }
            else
            {
                data.Sweets.gauge6_mag = 2d;
            }
            // Integer division happens before the cast, so the base is truncated. For example, 700
            // / 14 = 50 and 999 / 14 = 71. Above 999 the base is (value - 1000) / 300 + 70, so
            // 1000 gives 70 and 2500 gives 75. The same two formulas serve each stat pair below.
            if (this.finalTaste_ <= 999)
            {
                // The multiplied product is truncated by the cast. For example, a multiplier of 2
                // and a base of 71 give 142.
                data.Sweets.gauge1_end = (int)(data.Sweets.gauge1_mag * (double)(this.finalTaste_ / 14));
                data.Sweets.gauge2_end = (int)(data.Sweets.gauge2_mag * (double)(this.finalTaste_ / 14));
            }
            else
            {
                data.Sweets.gauge1_end = (int)(data.Sweets.gauge1_mag * (double)((this.finalTaste_ - 1000) / 300 + 70));
                data.Sweets.gauge2_end = (int)(data.Sweets.gauge2_mag * (double)((this.finalTaste_ - 1000) / 300 + 70));
            }
            if (this.finalAppearance_ <= 999)
            {
                data.Sweets.gauge3_end = (int)(data.Sweets.gauge3_mag * (double)(this.finalAppearance_ / 14));
                data.Sweets.gauge4_end = (int)(data.Sweets.gauge4_mag * (double)(this.finalAppearance_ / 14));
            }
            else
            {
                data.Sweets.gauge3_end = (int)(data.Sweets.gauge3_mag * (double)((this.finalAppearance_ - 1000) / 300 + 70));
                data.Sweets.gauge4_end = (int)(data.Sweets.gauge4_mag * (double)((this.finalAppearance_ - 1000) / 300 + 70));
            }
            if (this.finalFlavor_ <= 999)
            {
                data.Sweets.gauge5_end = (int)(data.Sweets.gauge5_mag * (double)(this.finalFlavor_ / 14));
                data.Sweets.gauge6_end = (int)(data.Sweets.gauge6_mag * (double)(this.finalFlavor_ / 14));
            }
            else
            {
                data.Sweets.gauge5_end = (int)(data.Sweets.gauge5_mag * (double)((this.finalFlavor_ - 1000) / 300 + 70));
                data.Sweets.gauge6_end = (int)(data.Sweets.gauge6_mag * (double)((this.finalFlavor_ - 1000) / 300 + 70));
            }
            // calory_over_amount is read right after this call, so the call must stay ahead of the
            // rate selection.
            this.SetCaloryOverAmount();
            // The rate stays 1 for any truncated level outside 1 through 5, such as 0. Higher
            // levels keep less of the gauge: level 5 keeps 20% and level 1 keeps 80%.
            double rate = 1d;
            if ((int)this.calory_over_amount == 5)
            {
                rate = 0.2;
            }
            else if ((int)this.calory_over_amount == 4)
            {
                rate = 0.3;
            }
            else if ((int)this.calory_over_amount == 3)
            {
                rate = 0.4;
            }
            else if ((int)this.calory_over_amount == 2)
            {
                rate = 0.6;
            }
            else if ((int)this.calory_over_amount == 1)
            {
                rate = 0.8;
            }
            // The 3 is added before the rate is applied, so a zero base still shows 3 at rate 1.
            // At rate 0.2 that becomes 0.6, which truncates to 0.
            data.Sweets.gauge1_end += 3;
            data.Sweets.gauge2_end += 3;
            data.Sweets.gauge3_end += 3;
            data.Sweets.gauge4_end += 3;
            data.Sweets.gauge5_end += 3;
            data.Sweets.gauge6_end += 3;
            // Truncation toward zero follows the multiply. For example, 53 at rate 0.6 gives 31.8,
            // which becomes 31.
            data.Sweets.gauge1_end = (int)((double)data.Sweets.gauge1_end * rate);
            data.Sweets.gauge2_end = (int)((double)data.Sweets.gauge2_end * rate);
            data.Sweets.gauge3_end = (int)((double)data.Sweets.gauge3_end * rate);
            data.Sweets.gauge4_end = (int)((double)data.Sweets.gauge4_end * rate);
            data.Sweets.gauge5_end = (int)((double)data.Sweets.gauge5_end * rate);
            data.Sweets.gauge6_end = (int)((double)data.Sweets.gauge6_end * rate);
            // Clamping comes last, after the bonus and rate, so the stored values are always
            // between 0 and 100. For example, 142 + 3 = 145 at rate 1 is capped to 100. A negative
            // final stat gives a negative base, which ends at 0.
            if (data.Sweets.gauge1_end < 0)
            {
                data.Sweets.gauge1_end = 0;
            }
            if (data.Sweets.gauge1_end > 100)
            {
                data.Sweets.gauge1_end = 100;
            }
            if (data.Sweets.gauge2_end < 0)
            {
                data.Sweets.gauge2_end = 0;
            }
            if (data.Sweets.gauge2_end > 100)
            {
                data.Sweets.gauge2_end = 100;
            }
            if (data.Sweets.gauge3_end < 0)
            {
                data.Sweets.gauge3_end = 0;
            }
            if (data.Sweets.gauge3_end > 100)
            {
                data.Sweets.gauge3_end = 100;
            }
            if (data.Sweets.gauge4_end < 0)
            {
                data.Sweets.gauge4_end = 0;
            }
            if (data.Sweets.gauge4_end > 100)
            {
                data.Sweets.gauge4_end = 100;
            }
            if (data.Sweets.gauge5_end < 0)
            {
                data.Sweets.gauge5_end = 0;
            }
            if (data.Sweets.gauge5_end > 100)
            {
                data.Sweets.gauge5_end = 100;
            }
            if (data.Sweets.gauge6_end < 0)
            {
                data.Sweets.gauge6_end = 0;
            }
            if (data.Sweets.gauge6_end > 100)
            {
                data.Sweets.gauge6_end = 100;
            }
            // Gauges one through six map in order to the child, young and elder man/woman fields.
            // The static end values keep this call's results until the next call replaces them.
            this.popChild_man_ = data.Sweets.gauge1_end;
            this.popChild_woman_ = data.Sweets.gauge2_end;
            this.popYoung_man_ = data.Sweets.gauge3_end;
            this.popYoung_woman_ = data.Sweets.gauge4_end;
            this.popElder_man_ = data.Sweets.gauge5_end;
            this.popElder_woman_ = data.Sweets.gauge6_end;
        }
    }
}
