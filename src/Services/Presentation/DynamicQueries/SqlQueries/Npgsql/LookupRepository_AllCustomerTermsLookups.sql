SELECT s."CustomerId" AS "Id", GREATEST(s."ChangeCtr", t."ChangeCtr") AS "ChangeCtr",
       t."PaymentType", t."NumberOfDaysForDiscount", t."NumberOfDaysForBalanceDue",
       t."DiscountForEarlyPayment", t."ChargeForLatePayment"
FROM "CustomerSellingDetails" s
JOIN "Term" t ON t."RecordID" = s."TermsId"
