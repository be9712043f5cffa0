/*
 * Shows the payment summary for the plan the customer picked. The quote and plan come from the
 * static fields that PaymentStep6 fills, so that page must have loaded a quote and had a plan
 * chosen before this one appears, or the first read throws. On each appearance HandleStaticText
 * walks the page's labels in a fixed order. It fills them from the quote's customer, notices,
 * records, borrower, producer and rate records, and from amounts that the small calculators below
 * work out. Those calculators chain: the deposit feeds the first and later payments, and the
 * finance charge feeds the total cost.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using Newtonsoft.Json;
using Dorbero.Customers;
using Dorbero.Helpers;
using Dorbero.Model;
using Dorbero.Web_Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Dorbero.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentStep65 : ContentPage
    {
        /// <summary>
        /// Builds the controls from the markup only; no quote data is read until the page appears,
        /// so the page can be created before PaymentStep6 has a plan chosen.
        /// </summary>
        public PaymentStep65()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each of these getters reads PaymentStep6's static fields afresh on every access, so the
        /// page shows whatever quote and plan were set last; nothing is cached here, and a null
        /// Quote makes every getter except SelectedPaymentPlan throw.
        /// </summary>
        PaymentPlans SelectedPaymentPlan => PaymentStep6.SelectedPaymentPlan;
        /// <summary>
        /// Supplies the name and billing address labels and the value put in place of {name} in
        /// every notice.
        /// </summary>
        Customer QT_Customer => PaymentStep6.Quote.QT_Customer;
        PolicyLevelRatingsRecord QT_PolicyLevelRatingsRecord => PaymentStep6.Quote.QT_PolicyLevelRatingsRecord;
        Notices QT_Notices => PaymentStep6.Quote.QT_Notices;
        RecordsAndReqsRecord QT_RecordsAndReqsRecord => PaymentStep6.Quote.QT_RecordsAndReqsRecord;
        BorrowerOrBuyerRecord QT_BorrowerOrBuyerRecord => PaymentStep6.Quote.QT_BorrowerOrBuyerRecord;
        List<ProducerRecord> QT_ProducerRecord => PaymentStep6.Quote.QT_ProducerRecord;
        FinalPolicyRateRecord QT_FinalPolicyRateRecord => PaymentStep6.Quote.QT_FinalPolicyRateRecord;

        /// <summary>
        /// Filling runs on appearance rather than in the constructor, so the quote is read only
        /// once the page is shown. An exception in HandleStaticText is not caught here, so labels
        /// after the failing one keep their placeholder.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            HandleStaticText();
        }

        /// <summary>
        /// The down payment: the plan's share of the annual premium.
        /// </summary>
        decimal getDepositAmt()
        {
            // Worked example: a premium of 1200 and a 25 percent down payment give 1200 * 25 / 100
            // = 300. Math.Round to two places uses banker's rounding by default, so a raw 10.125
            // becomes 10.12, not 10.13.
            return Math.Round(QT_PolicyLevelRatingsRecord.AnnualPremiumAmt * SelectedPaymentPlan.dDownPaymentPct / 100, 2);
        }

        /// <summary>
        /// The first payment is the deposit alone; no installment fee is added to it, unlike the
        /// later payments.
        /// </summary>
        decimal getFirstPaymentAmt()
        {
            return getDepositAmt();
        }

        /// <summary>
        /// Each later payment: the rest of the premium shared out, plus the plan's fee.
        /// </summary>
        decimal getSubsequentPaymentAmt()
        {
            // This guard keeps the divisor below at one or more; with one payment, or none, there
            // are no later payments and the amount is 0.
            if (SelectedPaymentPlan.iNumberOfPayments <= 1)
            {
                return 0;
            }
            // Only the shared part is rounded; the fee is added after rounding. Worked example:
            // premium 1200, deposit 300, four payments and a fee of 5 give (1200 - 300) / 3 = 300,
            // plus 5 = 305.
            return Math.Round((QT_PolicyLevelRatingsRecord.AnnualPremiumAmt - getDepositAmt()) / (SelectedPaymentPlan.iNumberOfPayments - 1), 2) + SelectedPaymentPlan.dInstallmentFee;
        }

        decimal getTotalFinanceCharge()
        {
            // The fee is charged on every payment but the first. With a fee of 5 and four payments
            // this is 5 * 3 = 15; a single-payment plan gives 0.
            return SelectedPaymentPlan.dInstallmentFee * (SelectedPaymentPlan.iNumberOfPayments - 1);
        }

        decimal getTotalCostofInsurance()
        {
            // The deposit is already part of the premium, so it is not added again. Continuing the
            // example, 1200 + 15 = 1215, which matches 300 + 3 * 305 when the split is exact;
            // rounding in the later payments can make the two differ by a few cents.
            return QT_PolicyLevelRatingsRecord.AnnualPremiumAmt + getTotalFinanceCharge();
        }

        /// <summary>
        /// Fills the client's name into a notice; a missing notice gives an empty text.
        /// </summary>
        string dynamicNoticeParse(string notice)
        {
            // string.Replace with a null new value removes the token, so a null ReqInstallmentName
            // strips {name} rather than failing. Example: with name N, "Dear {name}," becomes
            // "Dear N,".
            return (notice ?? "").Replace("{name}", QT_Customer.ReqInstallmentName);
        }

        /// <summary>
        /// Forwards unchanged to dynamicNoticeParse, so both give the same text for the same
        /// notice.
        /// </summary>
        string dynamicNoticeParse0(string notice)
        {
            return dynamicNoticeParse(notice);
        }



        /// <summary>
        /// Fills in every label still showing the placeholder "Managed By Beldaza Brand". Labels
        /// that already hold other text are left alone, so calling this again only fills
        /// placeholders.
        /// </summary>
        void HandleStaticText()
        { 
                   
            // Each check is an exact, case-sensitive match on the whole placeholder; a label whose
            // markup text differs at all is never filled.
            if (installNameLbl.Text == "Managed By Beldaza Brand")
            {
                installNameLbl.Text = QT_Customer.ReqInstallmentName;
            }
            // This label takes the requesting company's name from the customer record.
            if (equifaxLbl.Text == "Managed By Beldaza Brand")
            {
                equifaxLbl.Text = QT_Customer.ReqInstallmentReqCompanyName;
            }
            if (streetLbl.Text == "Managed By Beldaza Brand")
            {
                streetLbl.Text = QT_Customer.BillToStreetAddress;
            }
            if (cityLbl.Text == "Managed By Beldaza Brand")
            {
                cityLbl.Text = QT_Customer.BillToCity;
            }
            if (zipLbl.Text == "Managed By Beldaza Brand")
            {
                zipLbl.Text = QT_Customer.BillToZipCode;
            }
            if (stateLbl.Text == "Managed By Beldaza Brand")
            {
                stateLbl.Text = QT_Customer.BillToState;
            }
            // noofpmtsLbl here and numofpymntLbl further on both show the plan's payment count.
            if (noofpmtsLbl.Text == "Managed By Beldaza Brand")
            {
                noofpmtsLbl.Text = SelectedPaymentPlan.iNumberOfPayments.ToString();
            }
            if (firstpmtLbl.Text == "Managed By Beldaza Brand")
            {
                // The down payment label further on shows the same first payment amount.
                firstpmtLbl.Text = "$" + getFirstPaymentAmt().ToString();
            }
            // For a plan of one payment this shows $0.
            if (subsequentpmtLbl.Text == "Managed By Beldaza Brand")
            {
                subsequentpmtLbl.Text = "$" + getSubsequentPaymentAmt().ToString();
            }

            // The placeholder is the label's default text from the markup.
            if (depositLbl.Text == "Managed By Beldaza Brand") // default
            {
                depositLbl.Text = "$" + getDepositAmt().ToString();
            }

            if (premiumLbl.Text == "Managed By Beldaza Brand")
            {
                // Failures are swallowed, so the label keeps its placeholder when the premium
                // record or amount cannot be read.
                try
                {
                    premiumLbl.Text = "$" + QT_PolicyLevelRatingsRecord.AnnualPremiumAmt.ToString();
                }
                catch { }
            }

            // Shows $0 for a single-payment plan, since no later payment carries a fee.
            if (finchargeLbl.Text == "Managed By Beldaza Brand")
            {
                finchargeLbl.Text = "$" + getTotalFinanceCharge().ToString();
            }
            if (numofpymntLbl.Text == "Managed By Beldaza Brand")
            {
                numofpymntLbl.Text = SelectedPaymentPlan.iNumberOfPayments.ToString();
            }
            if (downpaymentLbl.Text == "Managed By Beldaza Brand")
            {
                downpaymentLbl.Text = "$" + getFirstPaymentAmt().ToString();
            }
            if (pmtamountLbl.Text == "Managed By Beldaza Brand")
            {
                pmtamountLbl.Text = "$" + getSubsequentPaymentAmt().ToString();
            }
            // Shown with a "$" prefix; totalcostnFeeValue at the end copies a different label,
            // totalcost, not this one.
            if (totalcostLbl.Text == "Managed By Beldaza Brand")
            {
                totalcostLbl.Text = "$" + getTotalCostofInsurance().ToString();
            }

            //Dynamic Notices
            if (HtmlLabel.Text == "Managed By Beldaza Brand")
            {

                // This first notice alone goes through dynamicNoticeParse0; the rest use
                // dynamicNoticeParse.
                HtmlLabel.Text = dynamicNoticeParse0(QT_Notices.ClientNotice_1TXT);
               
            }
            // The remaining notices follow the same pattern, one notice field per label; a null
            // notice yields an empty label rather than the placeholder.
            if (HtmlLabel0.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel0.Text = dynamicNoticeParse(QT_Notices.ClientNotice_1B4TXT);
            }
            if (HtmlLabel1.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel1.Text = dynamicNoticeParse(QT_Notices.ClientNotice_1AFTXT);
            }
            if (HtmlLabel2.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel2.Text = dynamicNoticeParse(QT_Notices.ClientNotice_2TXT);
            }
            if (HtmlLabel3.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel3.Text = dynamicNoticeParse(QT_Notices.ClientNotice_4TXT);
            }
            if (HtmlLabel4.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel4.Text = dynamicNoticeParse(QT_Notices.ClientNotice_5TXT);
            }
            if (HtmlLabel5.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel5.Text = dynamicNoticeParse(QT_Notices.ClientNotice_7TXT);

            }
            if (HtmlLabel6.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel6.Text = dynamicNoticeParse(QT_Notices.ClientNotice_9TXT);
            }
            if (HtmlLabel7.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel7.Text = dynamicNoticeParse(QT_Notices.ClientNotice_31TXT);
            }
            if (HtmlLabel8.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel8.Text = dynamicNoticeParse(QT_Notices.ClientNotice_10TXT);
            }
            if (HtmlLabel9.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel9.Text = dynamicNoticeParse(QT_Notices.ClientNotice_11TXT);
            }
            if (HtmlLabel10.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel10.Text = dynamicNoticeParse(QT_Notices.ClientNotice_12TXT);
            }
            if (HtmlLabel11.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel11.Text = dynamicNoticeParse(QT_Notices.ClientNotice_13TXT);
            }

            if (HtmlLabel13.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel13.Text = dynamicNoticeParse(QT_Notices.ClientNotice_14TXT);
            }
            if (HtmlLabel14.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel14.Text = dynamicNoticeParse(QT_Notices.ClientNotice_15TXT);
            }
            if (HtmlLabel15.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel15.Text = dynamicNoticeParse(QT_Notices.ClientNotice_ContractorTXT);
            }
            if (HtmlLabel16.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel16.Text = dynamicNoticeParse(QT_Notices.ClientNotice_ACHTXT);
            }
            if (HtmlLabel17.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel17.Text = dynamicNoticeParse(QT_Notices.ClientNotice_19TXT);
            }
            if (HtmlLabel18.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel18.Text = dynamicNoticeParse(QT_Notices.ClientNotice_28TXT);
            }
            if (HtmlLabel19.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel19.Text = dynamicNoticeParse(QT_Notices.ClientNotice_27TXT);
            }
            if (HtmlLabel20.Text == "Managed By Beldaza Brand")
            {
                // The three e-consent texts go through the same {name} substitution as the
                // numbered notices.
                HtmlLabel20.Text = dynamicNoticeParse(QT_Notices.EConsentContractState_Custom);
            }

            if (HtmlLabel21.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel21.Text = dynamicNoticeParse(QT_Notices.EConsentRecordKeepingInstructions_Custom);
            }

            if (HtmlLabel22.Text == "Managed By Beldaza Brand")
            {
                HtmlLabel22.Text = dynamicNoticeParse(QT_Notices.EConsentWithdrawalInstructions_Custom);
            }


            // A quote may come without QT_RecordsAndReqsRecord: this field then keeps its
            // placeholder, and the fields that follow are left empty.
            if (additionalinterestLabel.Text == "Managed By Beldaza Brand")
            {
                if (QT_RecordsAndReqsRecord != null)
                {
                    additionalinterestLabel.Text = QT_RecordsAndReqsRecord.AddlInsReqRequired;
                }
            }
            if (policiesLabel.Text == "Managed By Beldaza Brand")
            {
                policiesLabel.Text = QT_RecordsAndReqsRecord?.NumberOfPrevPolsDisplay;
            }
            if (plsentToLabel.Text == "Managed By Beldaza Brand")
            {
                // This record field alone goes through the name substitution, and a missing record
                // becomes an empty string there rather than null.
                plsentToLabel.Text = dynamicNoticeParse(QT_RecordsAndReqsRecord?.PreviousCarrierDisplay);
            }
            if (floodCitiLabel.Text == "Managed By Beldaza Brand")
            {
                floodCitiLabel.Text = QT_RecordsAndReqsRecord?.FloodZoneDisplay;
            }
            if (backupInsuredDateLabel.Text == "Managed By Beldaza Brand")
            {
                // Start and end dates are shown as the strings the record holds, with no
                // formatting here.
                backupInsuredDateLabel.Text =QT_RecordsAndReqsRecord?.BackupPrevInsuredStartDate;
            }
            if (backupInsuredTill.Text == "Managed By Beldaza Brand")
            {
                backupInsuredTill.Text = QT_RecordsAndReqsRecord?.BackupPrevInsuredEndDate;
            }
            if (backupInsuredAmount.Text == "Managed By Beldaza Brand")
            {
                // Shows the annual premium with no "$" prefix, unlike premiumLbl.
                backupInsuredAmount.Text =QT_PolicyLevelRatingsRecord.AnnualPremiumAmt.ToString();
            }
            if (insuredText.Text == "Managed By Beldaza Brand")
            {
                insuredText.Text = QT_RecordsAndReqsRecord?.PrevInsuredBackupPolicyText;
            }
            if (eFoodLabel.Text == "Managed By Beldaza Brand")
            {
                eFoodLabel.Text = QT_RecordsAndReqsRecord?.EliminateFloodInsTypeDisplay;
            }
            if (companyLac.Text == "Managed By Beldaza Brand")
            {
                companyLac.Text = QT_RecordsAndReqsRecord?.ReinspectionCompany;
            }
            if (verisurLac.Text == "Managed By Beldaza Brand")
            {
                verisurLac.Text = QT_RecordsAndReqsRecord?.ReinspectionID;
            }
            if (feeLac.Text == "Managed By Beldaza Brand")
            {
                feeLac.Text = QT_RecordsAndReqsRecord?.ReinspectionFeeDisplay;
            }
            if (billLac.Text == "Managed By Beldaza Brand")
            {
                billLac.Text = QT_RecordsAndReqsRecord?.ReinspectionFeeBilledTo;
            }
            if (borNameLbl.Text == "Managed By Beldaza Brand")
            {
                // The borrower record is read without a null check, unlike the records record
                // above, so a missing one throws and leaves every later label on its placeholder.
                borNameLbl.Text = QT_BorrowerOrBuyerRecord.BorBuyContactFullName;
            }
            if (borrowerEmailLbl.Text == "Managed By Beldaza Brand")
            {
                borrowerEmailLbl.Text = QT_BorrowerOrBuyerRecord.BorBuyEmail;
            }
            if (borPhoneLbl.Text == "Managed By Beldaza Brand")
            {
                borPhoneLbl.Text = QT_BorrowerOrBuyerRecord.BorBuyPhoneNbr;
            }
            if (borCellNumberLbl.Text == "Managed By Beldaza Brand")
            {
                borCellNumberLbl.Text = QT_BorrowerOrBuyerRecord.BorBuyCell;
            }
            // Uses the first producer record only; an empty list throws here.
            if (contactNameLbl.Text == "Managed By Beldaza Brand")
            {
                contactNameLbl.Text = QT_ProducerRecord[0].AgncyContactNm;
            }
            if (borContactEmailLbl.Text == "Managed By Beldaza Brand")
            {
                borContactEmailLbl.Text = QT_ProducerRecord[0].AgncyContactEmail;
            }
            if (borContactPhoneeLbl.Text == "Managed By Beldaza Brand")
            {
                borContactPhoneeLbl.Text = QT_ProducerRecord[0].AgncyContactPhoneNbr;
            }

            if (basicPremiumLabel.Text == "Managed By Beldaza Brand")
            {
                // The rate record is also read without a null check; its amounts are shown without
                // a "$" prefix, unlike the payment amounts above.
                basicPremiumLabel.Text = QT_FinalPolicyRateRecord.RatesAnnualBasicPremiumAmt.ToString() ;
            }
            if (excessPremiumValue.Text == "Managed By Beldaza Brand")
            {
                excessPremiumValue.Text = QT_FinalPolicyRateRecord.RatesExcessLiabilityOptAmt.ToString();
            }
            if (noclaimFeeValue.Text == "Managed By Beldaza Brand")
            {
                // This is a percentage value shown as it stands, not a dollar amount.
                noclaimFeeValue.Text =QT_FinalPolicyRateRecord.RatesNoClaimsDiscountPct.ToString();
            }
            // Fixed "0" values fill labels that have no source data on this page.
            if (ageCreditValue.Text == "Managed By Beldaza Brand")
            {
                ageCreditValue.Text = "0";
            }
            if (renoapprovedValue.Text == "Managed By Beldaza Brand")
            {
                renoapprovedValue.Text = "0";
            }
            if (superiorvalue.Text == "Managed By Beldaza Brand")
            {
                superiorvalue.Text ="0" ;
            }
            if (newRoofValue.Text == "Managed By Beldaza Brand")
            {
                newRoofValue.Text = "0";
            }
            if (newHeatValue.Text == "Managed By Beldaza Brand")
            {
                newHeatValue.Text = "0";
            }
            if (plumbingLabel.Text == "Managed By Beldaza Brand")
            {
                plumbingLabel.Text = "0";
            }
            if (electricalValue.Text == "Managed By Beldaza Brand")
            {
                electricalValue.Text = "0";
            }
            if (creditsum.Text == "Managed By Beldaza Brand")
            {
                // Credits and discounts are shown as the record's amounts, with no sign change or
                // currency prefix.
                creditsum.Text =QT_FinalPolicyRateRecord.LessCreditsAmt.ToString();
            }
            if (discountvalue.Text == "Managed By Beldaza Brand")
            {
                discountvalue.Text =QT_FinalPolicyRateRecord.LessDiscountsAmt.ToString();
            }
            if (premiumvalue.Text == "Managed By Beldaza Brand")
            {
                premiumvalue.Text = "0";
            }
            if (excessvaluetotal.Text == "Managed By Beldaza Brand")
            {
                // Shows the same excess liability amount as excessPremiumValue.
                excessvaluetotal.Text =QT_FinalPolicyRateRecord.RatesExcessLiabilityOptAmt.ToString();
            }
            if (neighbourhoodValue.Text == "Managed By Beldaza Brand")
            {
                neighbourhoodValue.Text = "0";
            }
            if (burglaryValue.Text == "Managed By Beldaza Brand")
            {
                burglaryValue.Text = "0";
            }
            if (sureValue.Text == "Managed By Beldaza Brand")
            {
                // Shows the same discount amount as discountvalue.
                sureValue.Text =QT_FinalPolicyRateRecord.LessDiscountsAmt.ToString() ;
            }
            if (unoccupancyzeroValue.Text == "Managed By Beldaza Brand")
            {
                unoccupancyzeroValue.Text = "0";
            }
            if (taxValue.Text == "Managed By Beldaza Brand")
            {
                taxValue.Text = "0";
            }
            if (chargedValue.Text == "Managed By Beldaza Brand")
            {
                chargedValue.Text = "0";
            }
            if (feeValue.Text == "Managed By Beldaza Brand")
            {
                feeValue.Text = "0";
            }
            if (totalcostnFeeValue.Text == "Managed By Beldaza Brand")
            {
                // Copies whatever the totalcost label currently shows, so its value depends on the
                // order the labels are filled.
                totalcostnFeeValue.Text = totalcost.Text;
            }
           
        }
    }
}
