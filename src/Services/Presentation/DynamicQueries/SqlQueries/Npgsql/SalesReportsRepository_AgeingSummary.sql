SELECT s."CardId", s."DateOccurred", s."DueDate", s."PeriodBalance", s."PeriodBalanceForeign"
FROM (
    SELECT b."CardId", b."DateOccurred",
       CASE t."PaymentType"
           WHEN 3 THEN CASE WHEN t."NumberOfDaysForBalanceDue" = 0 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                            WHEN t."NumberOfDaysForBalanceDue" < EXTRACT(DAY FROM b."DateOccurred") THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date + t."NumberOfDaysForBalanceDue"
                            ELSE b."DateOccurred"::date + (LEAST(t."NumberOfDaysForBalanceDue", EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::int) - EXTRACT(DAY FROM b."DateOccurred")::int) END
           WHEN 4 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date + t."NumberOfDaysForBalanceDue"
           WHEN 5 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                       + CASE WHEN t."NumberOfDaysForBalanceDue" = 0 OR t."NumberOfDaysForBalanceDue" > EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')
                              THEN EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')::int
                              ELSE t."NumberOfDaysForBalanceDue" END
           ELSE b."DateOccurred"::date + COALESCE(t."NumberOfDaysForBalanceDue", 0)
       END::timestamp AS "DueDate",
           COALESCE(b."CachedAmount", 0) + COALESCE(b."CachedTaxAmount", 0) - COALESCE(b."AppliedAmount", 0) - COALESCE(b."AllocatedAmount", 0) AS "PeriodBalance",
           COALESCE(b."CachedAmountForeign", 0) + COALESCE(b."CachedTaxAmountForeign", 0) - COALESCE(b."AppliedAmountForeign", 0) - COALESCE(b."AllocatedAmountForeign", 0) AS "PeriodBalanceForeign"
    FROM "BusinessEvent" b
    LEFT JOIN "Term" t ON t."RecordID" = b."TermsId"
    WHERE b."Type" = 6 AND b."CardId" IS NOT NULL {0}
) s
{1}
