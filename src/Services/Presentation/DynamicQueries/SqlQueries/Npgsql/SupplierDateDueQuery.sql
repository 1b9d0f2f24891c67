select CASE WHEN c."IsIndividual" THEN COALESCE(c."Name", '') || ', ' || COALESCE(c."Name2", '') ELSE c."CompanyName" END AS "SupplierName",
       b."Description" AS "InvoiceNumber",
       COALESCE(b."CachedAmount", 0) AS "CachedAmount",
       b."DateOccurred",
       (CASE t."PaymentType"
           WHEN 3 THEN CASE WHEN t."NumberOfDaysForBalanceDue" = 0 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                            WHEN t."NumberOfDaysForBalanceDue" < EXTRACT(DAY FROM b."DateOccurred") THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date + t."NumberOfDaysForBalanceDue"
                            ELSE b."DateOccurred"::date + (LEAST(t."NumberOfDaysForBalanceDue", EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::int) - EXTRACT(DAY FROM b."DateOccurred")::int) END
           WHEN 4 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                       + CASE WHEN t."NumberOfDaysForBalanceDue" = 0 THEN EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')::int ELSE t."NumberOfDaysForBalanceDue" END
           WHEN 5 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                       + CASE WHEN t."NumberOfDaysForBalanceDue" = 0 OR t."NumberOfDaysForBalanceDue" > EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')
                              THEN EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')::int
                              ELSE t."NumberOfDaysForBalanceDue" END
           ELSE b."DateOccurred"::date + COALESCE(t."NumberOfDaysForBalanceDue", 0)
       END)::timestamp AS "DueDate",
       GREATEST(CURRENT_DATE - (CASE t."PaymentType"
           WHEN 3 THEN CASE WHEN t."NumberOfDaysForBalanceDue" = 0 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                            WHEN t."NumberOfDaysForBalanceDue" < EXTRACT(DAY FROM b."DateOccurred") THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date + t."NumberOfDaysForBalanceDue"
                            ELSE b."DateOccurred"::date + (LEAST(t."NumberOfDaysForBalanceDue", EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::int) - EXTRACT(DAY FROM b."DateOccurred")::int) END
           WHEN 4 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                       + CASE WHEN t."NumberOfDaysForBalanceDue" = 0 THEN EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')::int ELSE t."NumberOfDaysForBalanceDue" END
           WHEN 5 THEN (date_trunc('month', b."DateOccurred") + interval '1 month - 1 day')::date
                       + CASE WHEN t."NumberOfDaysForBalanceDue" = 0 OR t."NumberOfDaysForBalanceDue" > EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')
                              THEN EXTRACT(DAY FROM date_trunc('month', b."DateOccurred") + interval '2 month - 1 day')::int
                              ELSE t."NumberOfDaysForBalanceDue" END
           ELSE b."DateOccurred"::date + COALESCE(t."NumberOfDaysForBalanceDue", 0)
       END), 0) AS "OverdueDays"
FROM "BusinessEvent" b
JOIN "Card" c ON c."RecordID" = b."CardId"
LEFT JOIN "Term" t ON t."RecordID" = b."TermsId"
WHERE b."Type" = {0}
  AND COALESCE(b."CachedAmount", 0) + COALESCE(b."CachedTaxAmount", 0) - COALESCE(b."AppliedAmount", 0) <> 0
