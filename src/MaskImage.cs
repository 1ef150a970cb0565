/*
 * An Image whose stencil test is inverted. When nested under masks and not itself an active Mask,
 * it draws only where the stencil differs from the mask bits, so it shows outside its parent
 * masks. A non-maskable image gets depth 0 and keeps the base material.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.Rendering;

public class MaskImage : Image
{
    public override Material GetModifiedMaterial(Material baseMaterial)
    {
        Material maskMaterial = baseMaterial;
        if (m_ShouldRecalculateStencil)
        {
            var rootCanvas = MaskUtilities.FindRootSortOverrideCanvas(transform);
            m_StencilValue = maskable ? MaskUtilities.GetStencilDepth(transform, rootCanvas) : 0;
            m_ShouldRecalculateStencil = false;
        }

        var mask = GetComponent<Mask>();
        if (m_StencilValue > 0)
        {
            if (mask == null || !mask.IsActive())
            {
                // At depth 2, both the reference and the read mask are 3, so pixels inside both
                // masks are skipped; write mask 0 leaves the stencil untouched.
                var maskMat = StencilMaterial.Add(maskMaterial, (1 << m_StencilValue) - 1, StencilOp.Keep, CompareFunction.NotEqual, ColorWriteMask.All, (1 << m_StencilValue) - 1, 0);
                StencilMaterial.Remove(m_MaskMaterial);
                m_MaskMaterial = maskMat;
                maskMaterial = m_MaskMaterial;
            }
        }

        return maskMaterial;
    }
}
